namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PaytecCounterTypeEnum
    /// </summary>
    public enum PaytecCounterTypeEnum
    {
        /// <summary>
        /// debit number
        /// </summary>
        Debit = 0,
        /// <summary>
        /// credit number
        /// </summary>
        Credit = 1,
        /// <summary>
        /// debit reversal
        /// </summary>
        ReversalDebit = 2,
        /// <summary>
        /// credit reversal
        /// </summary>
        ReversalCredit = 3
    };
}
