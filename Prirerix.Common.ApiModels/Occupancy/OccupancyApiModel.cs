/*
 * Identifies an occupied place by ticket type, with an optional zone and seat.
 */
namespace Prirerix.Common.ApiModels.Occupancy
{
    public class OccupancyApiModel
    {
        public int TicketTypeId { get; set; }
        public int? ZoneId { get; set; }
        public int? SeatId { get; set; }
    }
}
