/*
 * Carries one price-band charge line to and from the API: a charge group id, a price range with
 * currency, a charge type code, a fixed charge, a percentage and a VAT flag. The parameterless
 * constructor serves deserialization, and the other copies all nine values from an IPosChargeItem.
 */
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.ApiModels.PosChargeItem
{
    public class PosChargeItemApiModel
    {
        public int Id { get; set; }
        public int PosChargeGroupId { get; set; }
        public decimal FromPrice { get; set; }
        public decimal ToPrice { get; set; }
        public string Currency { get; set; }
        public int TypeOfCharge { get; set; }
        public decimal Charge { get; set; }
        public decimal ChargePercentage { get; set; }
        public bool NoPosVatToAdd { get; set; }

        public PosChargeItemApiModel() { }

        /// <summary>
        /// Copies field by field with no null check, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public PosChargeItemApiModel(IPosChargeItem posChargeItem)
        {
            Id = posChargeItem.Id;
            PosChargeGroupId = posChargeItem.PosChargeGroupId;
            FromPrice = posChargeItem.FromPrice;
            ToPrice = posChargeItem.ToPrice;
            Currency = posChargeItem.Currency;
            TypeOfCharge = posChargeItem.TypeOfCharge;
            Charge = posChargeItem.Charge;
            ChargePercentage = posChargeItem.ChargePercentage;
            NoPosVatToAdd = posChargeItem.NoPosVatToAdd;
        }
    }
}
