namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Report1EntryTypeEnum
    /// </summary>
    public enum Report1EntryTypeEnum
    {
        /// <summary>
        /// Invoice
        /// </summary>
        Invoice = 1,
        /// <summary>
        /// Cancellation
        /// </summary>
        Cancellation = 2
    }
}
