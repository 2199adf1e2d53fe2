/*
 * Lists page transition styles; Fade, being zero, is the default value.
 */
namespace MyCalManager.Helper
{
    public enum PageTransitionType
    {
        Fade,
        Slide,
        SlideAndFade
    }
}
