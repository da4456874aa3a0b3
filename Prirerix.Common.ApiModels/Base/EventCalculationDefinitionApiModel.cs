/*
 * Transfer model for a commission definition. It holds an amount band, a commission, a click
 * price, an optional minimum fee and a flag for each payment method. The entity constructor
 * normalises nulls: zero ids become null, missing amounts and a missing minimum fee become 0, and
 * most nullable payment flags become false. After mapping, the model therefore passes its own id
 * range checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class EventCalculationDefinitionApiModel
    {
        public DateTime FromDate { get; set; }

        /// <summary>
        /// A null id skips the range check, but 0 or a negative id fails it; EventId below follows
        /// the same rule.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? OrganizerId { get; set; }

        [Range(1, int.MaxValue)]
        public int? EventId { get; set; }

        [ValidateCurrencyIsoCode]
        public string Currency { get; set; }

        /// <summary>
        /// The Range bounds are given as ints, so a negative amount such as -1 fails; the same
        /// applies to ToAmount, Commission, ClickPrice and MinimumFee.
        /// </summary>
        [Range(0, int.MaxValue)]
        public decimal FromAmount { get; set; }

        [Range(0, int.MaxValue)]
        public decimal ToAmount { get; set; }

        [Range(0, int.MaxValue)]
        public decimal Commission { get; set; }

        [Range(0, int.MaxValue)]
        public decimal ClickPrice { get; set; }

        /// <summary>
        /// A null value passes, but the entity constructor replaces null with 0, so a mapped model
        /// always carries a value here.
        /// </summary>
        [Range(0, int.MaxValue)]
        public decimal? MinimumFee { get; set; }

        public bool PaymentMethodInvoice { get; set; }
        public bool PaymentMethodEmailInvoice { get; set; }
        public bool PaymentMethodCreditcard { get; set; }
        public bool PaymentMethodPos { get; set; }
        public bool PaymentMethodOrganizerPos { get; set; }
        public bool PaymentMethodReservation { get; set; }
        public bool PaymentMethodOrganizer { get; set; }
        public bool PaymentMethodFree { get; set; }
        public bool PaymentMethodVisa { get; set; }
        public bool PaymentMethodMastercard { get; set; }
        public bool PaymentMethodAmexco { get; set; }
        public bool PaymentMethodPostfinance { get; set; }
        public bool PaymentMethodPaypal { get; set; }
        public bool PaymentMethodSofort { get; set; }
        public bool PaymentMethodELV { get; set; }
        public bool PaymentMethodTwint { get; set; }
        public bool PaymentMethodExternalPayment { get; set; }
        public bool PaymentMethodExperienceBank { get; set; }

        public EventCalculationDefinitionApiModel()
        {
        }

        /// <summary>
        /// Copies a definition entity; the argument must not be null. Zero ids become null; for
        /// example, an OrganizerId of 0 maps to null, while 12 stays 12.
        /// </summary>
        public EventCalculationDefinitionApiModel(Model.EventCalculationDefinition eventCalculationDefinition)
        {
            FromDate = eventCalculationDefinition.FromDate;
            OrganizerId = eventCalculationDefinition.OrganizerId == 0 ? null : eventCalculationDefinition.OrganizerId;
            EventId = eventCalculationDefinition.EventId == 0 ? null : eventCalculationDefinition.EventId;
            Currency = eventCalculationDefinition.Currency;
            // A null amount bound becomes 0 instead of null.
            FromAmount = eventCalculationDefinition.FromAmount ?? default(decimal);
            ToAmount = eventCalculationDefinition.ToAmount ?? default(decimal);
            Commission = eventCalculationDefinition.Commission;
            ClickPrice = eventCalculationDefinition.ClickPrice;
            // Nullable entity flags become false when they are null.
            PaymentMethodInvoice = eventCalculationDefinition.PaymentMethodInvoice ?? false;
            PaymentMethodEmailInvoice = eventCalculationDefinition.PaymentMethodEmailInvoice ?? false;
            PaymentMethodCreditcard = eventCalculationDefinition.PaymentMethodCreditcard ?? false;
            PaymentMethodPos = eventCalculationDefinition.PaymentMethodPos ?? false;

            PaymentMethodOrganizerPos = eventCalculationDefinition.PaymentMethodOrganizerPos ?? false;
            PaymentMethodReservation = eventCalculationDefinition.PaymentMethodReservation ?? false;
            PaymentMethodOrganizer = eventCalculationDefinition.PaymentMethodOrganizer ?? false;
            PaymentMethodFree = eventCalculationDefinition.PaymentMethodFree ?? false;
            PaymentMethodVisa = eventCalculationDefinition.PaymentMethodVisa ?? false;
            PaymentMethodMastercard = eventCalculationDefinition.PaymentMethodMastercard ?? false;
            PaymentMethodAmexco = eventCalculationDefinition.PaymentMethodAmexco ?? false;
            PaymentMethodPostfinance = eventCalculationDefinition.PaymentMethodPostfinance ?? false;
            PaymentMethodPaypal = eventCalculationDefinition.PaymentMethodPaypal ?? false;
            PaymentMethodSofort = eventCalculationDefinition.PaymentMethodSofort ?? false;
            PaymentMethodELV = eventCalculationDefinition.PaymentMethodELV ?? false;
            // These three flags are assigned without a null default, unlike the flags above them.
            PaymentMethodTwint = eventCalculationDefinition.PaymentMethodTwint;
            PaymentMethodExternalPayment = eventCalculationDefinition.PaymentMethodExternalPayment;
            PaymentMethodExperienceBank = eventCalculationDefinition.PaymentMethodExperienceBank;

            MinimumFee = eventCalculationDefinition.MinimumFee ?? 0;
        }
    }
}
