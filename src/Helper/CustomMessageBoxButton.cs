using System.Windows;

namespace MyCalManager.Helper
{
    /// <summary>
    /// Specifies the buttons that are displayed on a message box.
    /// </summary>
    public enum CustomMessageBoxButton
    {
        OK = 0,
        OKCancel = 1,
        /// <summary>
        /// This mirrors WPF's MessageBoxButton, which also has no member with the value 2.
        /// </summary>
        YesNoCancel = 3,
        YesNo = 4
    };
}
