/*
 * Maps a ZonemapShapeZone, which links a shape id to a zone id, to a model carrying both ids and
 * the X, Y, Rotation and Zoom integers.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class SeatMapShapeZoneApiModel
{
    public int ZonemapShapeId { get; set; }

    public int ZoneId { get; set; }

    public int X { get; set; }

    public int Y { get; set; }

    public int Rotation { get; set; }

    public int Zoom { get; set; }

    public SeatMapShapeZoneApiModel() { }

    /// <summary>
    /// Nothing is converted, so the values keep whatever units the stored record uses.
    /// </summary>
    public SeatMapShapeZoneApiModel(ZonemapShapeZone zoneMapShapeZone)
    {
        ZonemapShapeId = zoneMapShapeZone.ZonemapShapeId;
        ZoneId = zoneMapShapeZone.ZoneId;
        X = zoneMapShapeZone.X;
        Y = zoneMapShapeZone.Y;
        Rotation = zoneMapShapeZone.Rotation;
        Zoom = zoneMapShapeZone.Zoom;
    }
}
