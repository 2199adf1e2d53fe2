namespace MyCalManager.Helper
{
    /// <summary>
    /// Defines the mode for revealing a page or container by horizontally transitioning controls.
    /// </summary>
    public enum HorizontalRevealMode
    {
        /// <summary>
        /// No movement occurs.
        /// </summary>
        None,

        /// <summary>
        /// Controls are moved onto the screen from left to right.
        /// </summary>
        FromLeftToRight,

        /// <summary>
        /// Controls are moved onto the screen from right to left.
        /// </summary>
        FromRightToLeft,

        /// <summary>
        /// Controls are moved onto the screen from the middle of the container towards the edges.
        /// </summary>
        FromCenterToEdge,
    }
}
