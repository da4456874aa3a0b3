namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Who pays the ticket insurance at a point of sale.
    /// </summary>
    public enum InsuranceChargeTypeEnum
    {
        None = 0,
        Buyer = 1,
        Organizer = 2
    }
}
