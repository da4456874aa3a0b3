/*
 * Links one event to one point of sale, with an optional FlatFee and MarginPer for that pairing.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class EventByPointOfSale : BaseModel
	{
		#region Methods

		public int PointOfSaleId { get; set; }

		public int EventId { get; set; }

		public decimal? FlatFee { get; set; }

		public decimal? MarginPer { get; set; }

		#endregion

		#region Navigation

		public virtual Event Event { get; set; }

		public virtual PointOfSale PointOfSale { get; set; }

		#endregion
	}
}
