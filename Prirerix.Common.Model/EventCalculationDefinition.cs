using System;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// A commission rule that applies from FromDate on, for an organizer, an event or neither,
    /// within an optional amount band in one currency. Unlike the other entities it implements
    /// IBaseEntity directly and does not derive from BaseEntity. Most payment flags are nullable,
    /// but Twint, ExternalPayment and ExperienceBank are plain bools and so default to false.
    /// FromAmount and ToAmount can both be null, which leaves the band open on that side.
    /// Commission and ClickPrice are required, while MinimumFee is nullable.
    /// </summary>
    public class EventCalculationDefinition : IBaseEntity, IEventCalculationDefinition
    {
        /// <summary>
        /// Id of EventCalculationDefinition
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// From Date
        /// </summary>
        public DateTime FromDate { get; set; }

        /// <summary>
        /// OrganizerId of EventCalculationDefinition
        /// </summary>
        public int? OrganizerId { get; set; }

        /// <summary>
        /// EventId of EventCalculationDefinition
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// Currency of EventCalculationDefinition
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// FromAmount of EventCalculationDefinition
        /// </summary>
        public decimal? FromAmount { get; set; }

        /// <summary>
        /// ToAmount of EventCalculationDefinition
        /// </summary>
        public decimal? ToAmount { get; set; }

        /// <summary>
        /// Commission for prirerix system
        /// </summary>
        public decimal Commission { get; set; }

        /// <summary>
        /// ClickPrice of EventCalculationDefinition
        /// </summary>
        public decimal ClickPrice { get; set; }

        /// <summary>
        /// TenantId of EventCalculationDefinition
        /// </summary>
        public int TenantId { get; set; }

        /// <summary>
        /// Payment method is invoice
        /// </summary>
        public bool? PaymentMethodInvoice { get; set; }

        /// <summary>
        /// Payment method is e-mail invoice
        /// </summary>
        public bool? PaymentMethodEmailInvoice { get; set; }

        /// <summary>
        /// Payment method is credit card
        /// </summary>
        public bool? PaymentMethodCreditcard { get; set; }

        /// <summary>
        /// Payment method is POS
        /// </summary>
        public bool? PaymentMethodPos { get; set; }

        /// <summary>
        /// Payment method is organizer POS
        /// </summary>
        public bool? PaymentMethodOrganizerPos { get; set; }

        /// <summary>
        /// Payment method is Reservation
        /// </summary>
        public bool? PaymentMethodReservation { get; set; }

        /// <summary>
        /// Payment method is Invoice to organizer
        /// </summary>
        public bool? PaymentMethodOrganizer { get; set; }

        /// <summary>
        /// Payment method is Free
        /// </summary>
        public bool? PaymentMethodFree { get; set; }

        /// <summary>
        /// Payment method is Visa
        /// </summary>
        public bool? PaymentMethodVisa { get; set; }

        /// <summary>
        /// Payment method is Mastercard
        /// </summary>
        public bool? PaymentMethodMastercard { get; set; }

        /// <summary>
        /// Payment method is Amex
        /// </summary>
        public bool? PaymentMethodAmexco { get; set; }

        /// <summary>
        /// Payment method is Postfinance
        /// </summary>
        public bool? PaymentMethodPostfinance { get; set; }

        /// <summary>
        /// Payment method is Paypal
        /// </summary>
        public bool? PaymentMethodPaypal { get; set; }

        /// <summary>
        /// Payment method is Sofort
        /// </summary>
        public bool? PaymentMethodSofort { get; set; }

        /// <summary>
        /// Payment method is ELV
        /// </summary>
        public bool? PaymentMethodELV { get; set; }

        /// <summary>
        /// Payment method is TWINT 
        /// </summary>
        public bool PaymentMethodTwint { get; set; }

        /// <summary>
        /// Payment method is ExternalPayment 
        /// </summary>
        public bool PaymentMethodExternalPayment { get; set; }

        /// <summary>
        /// Payment method is Minimum fee 
        /// </summary>
        public decimal? MinimumFee { get; set; }

        /// <summary>
        /// Payment method is ExperienceBank
        /// </summary>
        public bool PaymentMethodExperienceBank { get; set; }
    }
}
