/*
 * Works on LINQ to SQL entities without a database, checking that adding a child to a parent's
 * EntitySet sets the child's reference and foreign key and that removing or clearing resets them.
 */
using System.Data.Linq;
using Xunit;

namespace MyCalManager.Tests
{
    /// <summary>
    /// The links between days, meal entries and users, in memory.
    /// </summary>
    public class LinkTests
    {
        [Fact]
        public void AnEntryAddedToADayTakesItsKeyAndLosesItWhenRemoved()
        {
            DAYS day = new DAYS { ID = 5 };
            Breakfast entry = new Breakfast();

            day.Breakfast.Add(entry);
            Assert.Same(day, entry.DAYS);
            Assert.Equal(5, entry.DAYID);
            // Once the DAYS reference is set, the key can no longer be assigned directly; it only
            // changes through the reference.
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => entry.DAYID = 6);

            day.Breakfast.Remove(entry);
            Assert.Null(entry.DAYS);
            // DAYID falls back to 0 while UserID below becomes null, so the meal entry's key is a
            // plain int and the day's user key a nullable one.
            Assert.Equal(0, entry.DAYID);
        }

        [Fact]
        public void AUsersDaysTakeItsIdAndClearingThemLeavesNoOwner()
        {
            User user = new User { ID = 3 };
            DAYS day = new DAYS();

            user.DAYS.Add(day);
            Assert.Same(user, day.User);
            Assert.Equal(3, day.UserID);

            // UserMessageBox clears the days before it deletes the user.
            user.DAYS.Clear();
            Assert.Null(day.User);
            Assert.Null(day.UserID);
        }
    }
}
