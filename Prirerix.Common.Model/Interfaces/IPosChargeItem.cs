/*
 * One point-of-sale charge row within a charge group. It covers a FromPrice to ToPrice band with a
 * fixed charge, a percentage, a currency and a VAT flag.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface IPosChargeItem
    {
        int Id { get; set; }

        int PosChargeGroupId { get; set; }

        int TypeOfCharge { get; set; }

        decimal FromPrice { get; set; }

        decimal ToPrice { get; set; }

        decimal Charge { get; set; }

        string Currency { get; set; }

        decimal ChargePercentage { get; set; }

        bool NoPosVatToAdd { get; set; }
    }
}
