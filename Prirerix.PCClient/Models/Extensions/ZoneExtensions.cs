/*
 * Flattens a zone from the seat map API model into a local Zone in place. The zone's own scalars
 * are copied first. The four corner points come from the Coordinates list by index. The nested
 * background image and stage objects go into prefixed columns.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class ZoneExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Zone.
    /// </summary>
    public static void MapZoneApiModel(this Zone zone, Prirerix.Common.ApiModels.SeatMap.ZoneApiModel zoneApiModel)
    {
        zone.Id = zoneApiModel.Id;
        zone.SeatMapId = zoneApiModel.SeatMapId;
        zone.ZoneName = zoneApiModel.ZoneName;
        zone.TypeOfZone = zoneApiModel.TypeOfZone;
        zone.IsVisibleInZoneSelection = zoneApiModel.IsVisibleInZoneSelection;
        zone.ShowRowNumbers = zoneApiModel.ShowRowNumbers;
        // The corners come clockwise from the top left.
        zone.TopLeftCoordinateX = zoneApiModel.Coordinates[0].X;
        zone.TopLeftCoordinateY = zoneApiModel.Coordinates[0].Y;
        zone.TopRightCoordinateX = zoneApiModel.Coordinates[1].X;
        zone.TopRightCoordinateY = zoneApiModel.Coordinates[1].Y;
        zone.BottomRightCoordinateX = zoneApiModel.Coordinates[2].X;
        zone.BottomRightCoordinateY = zoneApiModel.Coordinates[2].Y;
        zone.BottomLeftCoordinateX = zoneApiModel.Coordinates[3].X;
        zone.BottomLeftCoordinateY = zoneApiModel.Coordinates[3].Y;
        // These lines require that Coordinates holds at least four points and that BackgroundImage
        // and Stage are non-null. Otherwise the indexing or member access throws before the copy
        // finishes, leaving the zone partly updated.
        zone.BackgroundImageX = zoneApiModel.BackgroundImage.X;
        zone.BackgroundImageY = zoneApiModel.BackgroundImage.Y;
        zone.BackgroundImageWidth = zoneApiModel.BackgroundImage.Width;
        zone.BackgroundImageHeight = zoneApiModel.BackgroundImage.Height;
        zone.BackgroundImageUrl = zoneApiModel.BackgroundImage.Url;
        // The stage is stored like the background image, as X, Y, Width and Height, with its title
        // in a column of its own.
        zone.StageTitle = zoneApiModel.Stage.StageTitle;
        zone.StageX = zoneApiModel.Stage.X;
        zone.StageY = zoneApiModel.Stage.Y;
        zone.StageWidth = zoneApiModel.Stage.Width;
        zone.StageHeight = zoneApiModel.Stage.Height;
    }
}
