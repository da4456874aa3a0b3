namespace Prirerix.PCClient.Models.Extensions;

public static class SeatMapShapeExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local SeatMapShape.
    /// </summary>
    public static void MapSeatMapShapeApiModel(this SeatMapShape seatMapShape, Prirerix.Common.ApiModels.Base.SeatMapShapeApiModel seatMapShapeApiModel)
    {
        seatMapShape.Id = seatMapShapeApiModel.Id;
        seatMapShape.Name = seatMapShapeApiModel.Name;
        seatMapShape.Image = seatMapShapeApiModel.Image;
    }
}
