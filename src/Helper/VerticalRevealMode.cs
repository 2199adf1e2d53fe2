namespace MyCalManager.Helper
{
    /// <summary>
    /// Defines the mode for revealing a page or container by vertically transitioning controls.
    /// </summary>
    public enum VerticalRevealMode
    {
        /// <summary>
        /// No movement occurs.
        /// </summary>
        None,

        /// <summary>
        /// Controls are moved onto the screen from top to bottom.
        /// </summary>
        FromTopToBottom,

        /// <summary>
        /// Controls are moved onto the screen from the bottom to top.
        /// </summary>
        FromBottomToTop,

        /// <summary>
        /// Controls are moved onto the screen from the middle of the container towards the edges.
        /// </summary>
        FromCenterToEdge,
    }
}
