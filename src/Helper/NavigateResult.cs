namespace MyCalManager.Helper
{
    /// <summary>
    /// Rückgabewert für das Hauptfenster.
    /// </summary>
    public enum NavigateResult
    {
        /// <summary>
        /// Values are implicit here (Cancel is 0), unlike CustomDialogMessageResult, so don't cast
        /// between them.
        /// </summary>
        Cancel,
        No,
        None,
        OK,
        Yes,
        UserChanged,
        DayAdded,
        DayUpdated
    }
}
