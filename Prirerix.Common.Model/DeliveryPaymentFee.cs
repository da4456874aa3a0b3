using System;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for DeliveryPaymentFee
    /// </summary>
    [Serializable]
    public class DeliveryPaymentFee : BaseEntity, IDeliveryPaymentFee
    {
        /// <summary>
        /// Id of DeliveryPaymentFee
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Country of DeliveryPaymentFee
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// OrganizerId of DeliveryPaymentFee
        /// </summary>
        public int? OrganizerId { get; set; }

        /// <summary>
        /// EventId of DeliveryPaymentFee
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// TicketMediaId of DeliveryPaymentFee
        /// </summary>
        public int? TicketMediaId { get; set; }

        /// <summary>
        /// Currency of DeliveryPaymentFee (Table checks if relation exists)
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// Delivery cost (primary value)
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// Fee (percentage of ticket price)
        /// </summary>
        public decimal? CostPercentage { get; set; }

        /// <summary>
        /// Id of PaymentMethod
        /// </summary>
        public int? PaymentMethodId { get; set; }

        /// <summary>
        /// Id of DeliveryMethod
        /// </summary>
        public int? DeliveryMethodId { get; set; }

        /// <summary>
        /// Organizer which has made the purchase via ticket media manager
        /// </summary>
        public virtual Organizer Organizer { get; set; }
    }
}
