/*
 * Occupancy state of one seat, with an optional order id and a user session string.
 */
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.SeatOccupancy
{
	public class SeatOccupancyApiModel
	{
		public int SeatId { get; set; }

		public SeatStatusEnum SeatStatus { get; set; }

		public string UserSession { get; set; }

		public int? OrderId { get; set; }
	}
}
