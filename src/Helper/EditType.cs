namespace MyCalManager.Helper
{
    /// <summary>
    /// Classe zum Definieren des Editiermodus.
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
