using System;

namespace MyCalManager.Helper
{
    /// <summary>
    /// Typen die von der Klasse ValidationSummary unterstützt werden.
    /// </summary>
    public enum InputTypes
    {
        Int,
        Decimal,
        Float,
        Text,
        /// <summary>
        /// Each NotNull kind pairs with a base kind, and Float has no NotNull pair.
        /// </summary>
        IntNotNull,
        DecimalNotNull,
        TextNotNull
    }
}
