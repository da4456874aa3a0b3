namespace Prirerix.PCClient.Models.Extensions;

public static class PointOfSaleExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local PointOfSale.
    /// </summary>
    public static void MapPosApiModel(this PointOfSale pointOfSale, Prirerix.Common.ApiModels.PointOfSale.PointOfSaleApiModel pointOfSaleApiModel)
    {
        pointOfSale.Id = pointOfSaleApiModel.Id;
        pointOfSale.Name = pointOfSaleApiModel.Name;
        pointOfSale.AddressId = pointOfSaleApiModel.AddressId;
        pointOfSale.ParentId = pointOfSaleApiModel.ParentId;
        pointOfSale.PosChargeGroupId = pointOfSaleApiModel.PosChargeGroupId;
    }
}
