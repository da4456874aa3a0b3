/*
 * Request to change a charge item found by Id. Every other field except NoPosVatToAdd is nullable
 * or a string, and the attributes let null pass, so each may be omitted.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Utilities.ValidationAttributes;

namespace Prirerix.Common.ApiModels.PosChargeItem
{
    public class PosChargeItemUpdateApiModel : BaseApiModel
    {
        #region Properties

        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Range(1, int.MaxValue)]
        public int? PosChargeGroupId { get; set; }

        [Range(0, int.MaxValue)]
        public decimal? FromPrice { get; set; }

        /// <summary>
        /// ToPrice carries both the FromPrice comparison and Range, so a negative value fails.
        /// </summary>
        [GreaterOrEqualThan(nameof(FromPrice))]
        [Range(0, int.MaxValue)]
        public decimal? ToPrice { get; set; }

        [ValidateCurrencyIsoCode]
        public string Currency { get; set; }

        [EnumDataType(typeof(PointOfSaleTypeOfChargeEnum))]
        public int? TypeOfCharge { get; set; }

        [Range(0, int.MaxValue)]
        public decimal? Charge { get; set; }

        [Range(0, int.MaxValue)]
        public decimal? ChargePercentage { get; set; }

        /// <summary>
        /// NoPosVatToAdd is a plain bool, so an omitted value reads false.
        /// </summary>
        public bool NoPosVatToAdd { get; set; }

        #endregion

        #region Ctor

        public PosChargeItemUpdateApiModel()
        {

        }

        #endregion
    }
}
