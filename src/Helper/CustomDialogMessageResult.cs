/*
 * Names dialog outcomes, numbered like the same-named WPF MessageBoxResult members.
 */
namespace MyCalManager.Helper
{
    public enum CustomDialogMessageResult
    {
        Cancel = 2,
        No = 7,
        None = 0,
        OK = 1,
        Yes = 6
    }
}
