namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Identifies app field type.
    /// </summary>
    public enum AppFieldTypeEnum
    {
        /// <summary>
        /// Lowercase names are kept as they are. Values 1 to 4 follow the declaration order.
        /// </summary>
        text = 1,
        date,
        datetime,
        boolean
    }
}
