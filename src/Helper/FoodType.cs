using System;

namespace MyCalManager.Helper
{
    /// <summary>
    /// Enum zum Festlegen des aktuellen Nahrungsmitteltyps.
    /// </summary>
    public enum FoodType
    {
        /// <summary>
        /// Breakfast is 0 and the default, so reordering members changes their numbers.
        /// </summary>
        Breakfast,
        Lunch,
        Dinner,
        Else
    }
}
