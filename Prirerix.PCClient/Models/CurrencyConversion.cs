/*
 * Conversion factor between two currency ids, stored as a double.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class CurrencyConversion : BaseModel
	{
		#region Methods

		public string CurrencyIdFrom { get; set; }

		public string CurrencyIdTo { get; set; }

		/// <summary>
		/// Factor is a double while amounts elsewhere are decimals, so a cast is needed when
		/// multiplying.
		/// </summary>
		public double Factor { get; set; }

		#endregion
	}
}
