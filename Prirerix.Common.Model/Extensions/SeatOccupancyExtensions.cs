/*
 * Copies one seat occupancy's values onto another instance.
 */
namespace Prirerix.Common.Model.Extensions
{
    public static class SeatOccupancyExtensions
    {
        /// <summary>
        /// Id is overwritten too, so the target takes on the source's identity. Only the five
        /// listed properties change.
        /// </summary>
        public static void Copy(this SeatOccupancy toSeatOccupancy, SeatOccupancy fromSeatOccupancy)
        {
            toSeatOccupancy.Id = fromSeatOccupancy.Id;
            toSeatOccupancy.SeatId = fromSeatOccupancy.SeatId;
            toSeatOccupancy.EventId = fromSeatOccupancy.EventId;
            toSeatOccupancy.SeatStatusId = fromSeatOccupancy.SeatStatusId;
            toSeatOccupancy.IsReservedOrganizer = fromSeatOccupancy.IsReservedOrganizer;
        }
    }
}
