/*
 * Fee row matched by country code, organizer, event, currency, payment method and delivery method,
 * each optional, giving a Price and/or CostPercentage; implements IDeliveryPaymentFee.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using Common.Model.Interfaces;

	public class DeliveryPaymentFee : BaseModel, IDeliveryPaymentFee
	{
		#region Methods

		public string CountryCode { get; set; }

		public int? OrganizerId { get; set; }

		public int? EventId { get; set; }

		public string Currency { get; set; }

		public decimal? Price { get; set; }

		public decimal? CostPercentage { get; set; }

		public int? PaymentMethodId { get; set; }

		public int? DeliveryMethodId { get; set; }

		#endregion

		#region Navigation

		/// <summary>
		/// Organizer navigation pairs with OrganizerId by EF Core naming convention.
		/// </summary>
		public virtual Organizer Organizer { get; set; }

		#endregion
	}
}
