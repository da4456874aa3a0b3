namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Group of payment methods; groups 1, 3, 5, 6 and 8 are refused for all tenants.
    /// </summary>
    public enum PaymentMethodGroupEnum
    {
        PostFinance = 2,
        Paypal = 4
    }
}
