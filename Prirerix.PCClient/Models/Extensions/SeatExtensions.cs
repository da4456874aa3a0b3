/*
 * Copies one seat from the seat map API model onto a local Seat in place, including its row,
 * number, position, coordinates and status.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class SeatExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Seat.
    /// </summary>
    public static void MapSeatApiModel(this Seat seat, Prirerix.Common.ApiModels.SeatMap.SeatApiModel seatApiModel, int zoneId)
    {
        seat.Id = seatApiModel.Id;
        // ZoneId comes from the caller, not from the seat model. The caller must pass the zone
        // that the seat belongs to.
        seat.ZoneId = zoneId;
        seat.RowName = seatApiModel.RowName;
        seat.RowNumber = seatApiModel.RowNumber;
        seat.SeatNumber = seatApiModel.SeatNumber;
        seat.SeatPos = seatApiModel.SeatPos;
        seat.CoordinateX = seatApiModel.CoordinateX;
        seat.CoordinateY = seatApiModel.CoordinateY;
        seat.SeatStatus = seatApiModel.SeatStatus;
    }
}
