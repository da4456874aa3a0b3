/*
 * Copies the placement of a seat map shape on a zone from the API model onto a local
 * SeatMapShapeZone in place. It sets both links and the position, rotation and zoom.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class SeatMapShapeZoneExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local SeatMapShapeZone.
    /// </summary>
    public static void MapSeatMapShapeZoneApiModel(this SeatMapShapeZone seatMapShapeZone, Prirerix.Common.ApiModels.SeatMap.SeatMapShapeZoneApiModel seatMapShapeZoneApiModel)
    {
        seatMapShapeZone.Id = seatMapShapeZoneApiModel.Id;
        // The API names the shape link ZonemapShapeId; it is stored here as SeatMapShapeId.
        seatMapShapeZone.SeatMapShapeId = seatMapShapeZoneApiModel.ZonemapShapeId;
        seatMapShapeZone.ZoneId = seatMapShapeZoneApiModel.ZoneId;
        seatMapShapeZone.X = seatMapShapeZoneApiModel.X;
        seatMapShapeZone.Y = seatMapShapeZoneApiModel.Y;
        seatMapShapeZone.Rotation = seatMapShapeZoneApiModel.Rotation;
        seatMapShapeZone.Zoom = seatMapShapeZoneApiModel.Zoom;
    }
}
