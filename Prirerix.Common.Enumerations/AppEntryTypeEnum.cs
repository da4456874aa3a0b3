namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// For defining the type of entry in the SQL table "apps.Entries"
    /// </summary>
    public enum AppEntryTypeEnum
    {
        /// <summary>
        /// Stored as the entry type in apps.Entries, so these numbers must stay fixed.
        /// </summary>
        Contact = 1,
        Event = 2
    }
}
