/*
 * Declares an asynchronous sync of one location and a lookup of many locations, returned as an
 * int-keyed dictionary with info records loaded on request.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILocationBusinessLogic
{
    Task SyncLocation(int locationId);

    IDictionary<int, Location> GetLocationsByIds(IList<int> locationIds, bool includeInfos = false);
}
