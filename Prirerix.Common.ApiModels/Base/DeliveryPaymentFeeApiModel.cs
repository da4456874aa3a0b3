/*
 * Describes one delivery or payment fee: an optional scope by country, organizer, event, payment
 * method and delivery method, plus a currency, a fixed price and a percentage cost. The copying
 * constructor maps the model's 0 or "0" scope values to null, so the API shows an unset scope as
 * absent. It also turns a missing price or percentage into 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Base
{
    public class DeliveryPaymentFeeApiModel : BaseApiModel
    {
        /// <summary>
        /// StringLength(2) allows at most two characters, and an empty or null value still passes.
        /// </summary>
        [StringLength(2)]
        public String Country { get; set; }

        [Range(1, int.MaxValue)]
        public Int32? OrganizerId { get; set; }

        [Range(1, int.MaxValue)]
        public Int32? EventId { get; set; }

        [Required]
        [ValidateCurrencyIsoCode]
        public String Currency { get; set; }

        [Range(0, int.MaxValue)]
        public decimal Price { get; set; }

        /// <summary>
        /// Validation bounds the percentage to 0 through 100, so 2.5 passes and 150 fails.
        /// </summary>
        [Range(0, 100)]
        public decimal CostPercentage { get; set; }

        [EnumDataType(typeof(PaymentTypeEnum))]
        public Int32? PaymentMethodId { get; set; }

        [EnumDataType(typeof(DeliveryMethodEnum))]
        public Int32? DeliveryMethodId { get; set; }

        #region Public constructors

        public DeliveryPaymentFeeApiModel() : base()
        {
        }

        public DeliveryPaymentFeeApiModel(Model.DeliveryPaymentFee deliveryPaymentFee)
        {
            // A stored "0" becomes null, while a value such as "CH" passes through unchanged.
            Country = deliveryPaymentFee.Country == "0" ? null : deliveryPaymentFee.Country;
            // A stored 0 becomes null, and any other value passes through as is.
            OrganizerId = deliveryPaymentFee.OrganizerId == 0 ? null : deliveryPaymentFee.OrganizerId;
            EventId = deliveryPaymentFee.EventId == 0 ? null : deliveryPaymentFee.EventId;
            Currency = deliveryPaymentFee.Currency;
            // A missing price or percentage becomes 0, which still lies inside both Range limits.
            Price = deliveryPaymentFee.Price.GetValueOrDefault();
            CostPercentage = deliveryPaymentFee.CostPercentage.GetValueOrDefault();
            PaymentMethodId = deliveryPaymentFee.PaymentMethodId == 0 ? null : deliveryPaymentFee.PaymentMethodId;
            DeliveryMethodId = deliveryPaymentFee.DeliveryMethodId == 0 ? null : deliveryPaymentFee.DeliveryMethodId;
        }

        #endregion Public constructors
    }
}
