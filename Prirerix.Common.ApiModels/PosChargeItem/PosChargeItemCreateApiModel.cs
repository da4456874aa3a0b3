/*
 * Request to create a charge item in a point-of-sale charge group, with a price span, currency,
 * charge type, charge amount and charge percentage.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Utilities.ValidationAttributes;

namespace Prirerix.Common.ApiModels.PosChargeItem
{
    public class PosChargeItemCreateApiModel : BaseApiModel
    {
        #region Properties

        [Required]
        [Range(1, int.MaxValue)]
        public int PosChargeGroupId { get; set; }

        /// <summary>
        /// Required rejects a null price, and Range, with int bounds, rejects a negative one.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public decimal? FromPrice { get; set; }

        /// <summary>
        /// ToPrice is checked by GreaterOrEqualThan against the property named FromPrice.
        /// </summary>
        [Required]
        [GreaterOrEqualThan(nameof(FromPrice))]
        public decimal? ToPrice { get; set; }

        [Required]
        [ValidateCurrencyIsoCode]
        public string Currency { get; set; }

        [Required]
        [EnumDataType(typeof(PointOfSaleTypeOfChargeEnum))]
        public int TypeOfCharge { get; set; }

        /// <summary>
        /// Charge and ChargePercentage are both required whatever TypeOfCharge holds, since the
        /// attributes have no condition.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public decimal? Charge { get; set; }

        [Required]
        [Range(0, int.MaxValue)]
        public decimal? ChargePercentage { get; set; }

        public bool NoPosVatToAdd { get; set; }

        #endregion

        #region Ctor

        public PosChargeItemCreateApiModel()
        {

        }

        #endregion
    }
}
