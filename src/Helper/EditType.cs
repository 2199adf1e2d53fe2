namespace MyCalManager.Helper
{
    /// <summary>
    /// Classe zum Definieren der Editiermodollarers.
    /// </summary>
    public enum EditType
    {
        /// <summary>
        /// UserDB is 0, so it is the default of an unset EditType.
        /// </summary>
        UserDB,
        FoodDB
    }
}
