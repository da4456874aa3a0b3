/*
 * Stores one charge entry of the group named by PosChargeGroupId: a price range from FromPrice to
 * ToPrice, a fixed Charge, a ChargePercentage, a currency and a VAT flag. The class holds these
 * values and computes nothing.
 */
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class PosChargeItem : BaseModel, IPosChargeItem
    {
        public int PosChargeGroupId { get; set; }
        public int TypeOfCharge { get; set; }
        public decimal FromPrice { get; set; }
        public decimal ToPrice { get; set; }
        public decimal Charge { get; set; }
        public string Currency { get; set; }
        public decimal ChargePercentage { get; set; }
        public bool NoPosVatToAdd { get; set; }
    }
}
