namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// RevenueGroupEnum
    /// </summary>
    public enum RevenueGroupEnum
    {
        /// <summary>
        /// Marketing
        /// </summary>
        Marketing = 1,
        /// <summary>
        /// ScanningPlusEntry
        /// </summary>
        ScanningPlusEntry = 2,
        /// <summary>
        /// Staff
        /// </summary>
        Staff = 3,
        /// <summary>
        /// Other
        /// </summary>
        Other = 4
    }
}
