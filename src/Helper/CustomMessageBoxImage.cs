/*
 * Names custom message box icons; None is zero, so it is the default.
 */
namespace MyCalManager.Helper
{
    public enum CustomMessageBoxImage
    {
        Error = 1,
        Information = 2,
        Question = 3,
        Alert = 4,
        None = 0
    }
}
