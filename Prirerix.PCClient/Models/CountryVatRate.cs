/*
 * Pairs a country id with a VAT rate and its StartingFrom date.
 */
namespace Prirerix.PCClient.Models
{
	using System;
	using Base;

	public class CountryVatRate : BaseModel
	{
		#region Methods

		public int CountryId { get; set; }

		public decimal VatRate { get; set; }

		public DateTime StartingFrom { get; set; }

		#endregion
	}
}
