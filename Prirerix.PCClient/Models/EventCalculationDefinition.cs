/*
 * Commission and click-price rule, optionally scoped by organizer, event, currency, start date and
 * amount range, with one flag per payment method; implements IEventCalculationDefinition.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using Common.Model.Interfaces;
	using System;

	public class EventCalculationDefinition : BaseModel, IEventCalculationDefinition
	{
		#region Methods

		public DateTime? FromDate { get; set; }

		public int? OrganizerId { get; set; }

		public int? EventId { get; set; }

		public string Currency { get; set; }

		/// <summary>
		/// FromAmount and ToAmount are both nullable, so either bound may be left unset.
		/// </summary>
		public decimal? FromAmount { get; set; }

		public decimal? ToAmount { get; set; }

		public decimal Commission { get; set; }

		public decimal ClickPrice { get; set; }

		public int TenantId { get; set; }

		public bool? PaymentMethodInvoice { get; set; }

		public bool? PaymentMethodEmailInvoice { get; set; }

		public bool? PaymentMethodCreditcard { get; set; }

		public bool? PaymentMethodPos { get; set; }

		public bool? PaymentMethodOrganizerPos { get; set; }

		public bool? PaymentMethodReservation { get; set; }

		public bool? PaymentMethodOrganizer { get; set; }

		public bool? PaymentMethodFree { get; set; }

		public bool? PaymentMethodVisa { get; set; }

		public bool? PaymentMethodMastercard { get; set; }

		public bool? PaymentMethodAmexco { get; set; }

		public bool? PaymentMethodPostfinance { get; set; }

		public bool? PaymentMethodPaypal { get; set; }

		public bool? PaymentMethodSofort { get; set; }

		public bool? PaymentMethodELV { get; set; }

		/// <summary>
		/// Unlike the other payment flags, PaymentMethodTwint is a plain bool, so it defaults to
		/// false and is never null.
		/// </summary>
		public bool PaymentMethodTwint { get; set; }

		/// <summary>
		/// MinimumFee may be null, while Commission and ClickPrice always hold a value, 0 by
		/// default.
		/// </summary>
		public decimal? MinimumFee { get; set; }

		#endregion
	}
}
