/*
 * Declares point-of-sale lookups by one id, with the address optional, or by many ids as an
 * int-keyed dictionary. It also declares an asynchronous sync by id and a list of charge group
 * ids.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IPointOfSaleBusinessLogic
{
    PointOfSale GetPointOfSaleById(int pointOfSaleId, bool includeAddress = false);

    IDictionary<int, PointOfSale> GetPointsOfSaleByIds(IList<int> pointOfSaleIds);

    Task SyncPointOfSale(int pointOfSaleId);

    List<int> GetPosChargeGroupIdsofPointsOfSale();
}
