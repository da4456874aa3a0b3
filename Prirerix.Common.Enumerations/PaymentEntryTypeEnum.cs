namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Kind of a payment entry.
    /// </summary>
    public enum PaymentEntryTypeEnum
    {
        Payment = 1,
        Refund = 2
    }
}
