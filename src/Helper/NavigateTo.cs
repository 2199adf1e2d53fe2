using System;

namespace MyCalManager.Helper
{
    /// <summary>
    /// Enum zum Auswählen des aktuellen anzuzeigenden Seite im Hauptfenster.
    /// </summary>
    public enum NavigateTo
    {
        /// <summary>
        /// Main is 0, so it is the default of an unset NavigateTo.
        /// </summary>
        Main,
        User,
        NewDay,
        Statistik
    }
}
