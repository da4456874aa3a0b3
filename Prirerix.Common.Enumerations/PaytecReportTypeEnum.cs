namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PaytecReportTypeEnum
    /// </summary>
    public enum PaytecReportTypeEnum
    {
        /// <summary>
        /// Zcount
        /// </summary>
        SumOfShift = 1,
        /// <summary>
        /// Fcount
        /// </summary>
        SumOfAccountingPeriod = 2
    };
}
