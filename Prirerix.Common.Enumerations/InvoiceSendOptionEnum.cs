namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// How invoices are sent; 0 is the default.
    /// </summary>
    public enum InvoiceSendOptionEnum
    {
        Email = 0,
        Post = 1
    }
}
