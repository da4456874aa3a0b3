namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Status of an order.
    /// </summary>
    public enum OrderStatusEnum
    {
        Open = 1,
        Paid = 2,
        Cancelled = 3
    }
}
