/*
 * Checks that each resource key the windows read holds a non-empty string, and that msg6 is a
 * format text which takes one argument.
 */
using System;
using Xunit;

namespace MyCalManager.Tests
{
    public class TextTests
    {
        [Fact]
        public void EveryTextTheWindowsReadIsInTheResources()
        {
            // The App hands this ResourceManager to WPFLocalization.LocalizationManager.
            var texts = MyCalManager.Properties.Resources.ResourceManager;

            foreach (string key in new[] { "msg1", "msg4", "msg5", "msg6", "msg7", "msg8", "error1", "DelItem", "WWLbl", "SumLbl" })
            {
                // GetObject gives null for a missing key, and as string gives null for a
                // non-string value, so both cases fail here, with the key as the message.
                Assert.False(string.IsNullOrEmpty(texts.GetObject(key) as string), key);
            }
            Assert.Contains("Anna", String.Format(texts.GetObject("msg6").ToString(), "Anna"));
        }
    }
}
