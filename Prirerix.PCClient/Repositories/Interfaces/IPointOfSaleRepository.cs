/*
 * Declares storage for points of sale: one read with an optional address or several into a
 * dictionary, single and bulk insert and update, and the charge group ids that points of sale
 * refer to.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IPointOfSaleRepository : IPcClientRepository
    {
        PointOfSale GetPointOfSaleById(int pointOfSaleId, bool includeAddress = false);
        IDictionary<int, PointOfSale> GetPointsOfSaleByIds(IList<int> pointOfSaleIds);
        void InsertPointsOfSales(IList<PointOfSale> pointsOfSale);
        void InsertPointOfSale(PointOfSale pointOfSale);
        void UpdatePointsOfSales(IList<PointOfSale> pointsOfSale);
        void UpdatePointOfSale(PointOfSale pointOfSale);
        List<int> GetPosChargeGroupIdsofPointsOfSale();
    }
}
