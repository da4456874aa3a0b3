using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventPaymentMethod
    /// </summary>
    [Serializable]
    public class EventPaymentMethod : BaseEntity
    {
        /// <summary>
        /// Id of EventPaymentMethod
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Id of PaymentMethod
        /// </summary>
        public int PaymentMethodId { get; set; }

        /// <summary>
        /// Event for this EventPaymentMethod
        /// </summary>
        public virtual Event Event { get; set; }

        /// <summary>
        /// PaymentMethod for this EventPaymentMethod
        /// </summary>
        public virtual PaymentMethod PaymentMethod { get; set; }
    }
}
