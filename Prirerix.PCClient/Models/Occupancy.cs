/*
 * Occupancy row with optional ticket type, seat and zone ids; only Seat and Zone have navigations.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class Occupancy : SyncModel
	{
		#region Methods

		public int? TicketTypeId { get; set; }

		public int? SeatId { get; set; }

		public int? ZoneId { get; set; }

		#endregion

		#region Navigation

		public virtual Seat Seat { get; set; }

		public virtual Zone Zone { get; set; }

		#endregion
	}
}
