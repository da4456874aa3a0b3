namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PaytecTransactionResultEnum
    /// </summary>
    public enum PaytecTransactionResultEnum
    {
        /// <summary>
        /// approved
        /// </summary>
        Approved = 0,
        /// <summary>
        /// declined
        /// </summary>
        Declined = 1,
        /// <summary>
        /// referred
        /// </summary>
        Referred = 2,
        /// <summary>
        /// aborted
        /// </summary>
        Aborted = 3
    };
}
