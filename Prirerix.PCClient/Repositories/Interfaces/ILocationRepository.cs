/*
 * Declares storage for locations: insert, update, a single read, and a multi-id read into a
 * dictionary that can include info records.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ILocationRepository : IPcClientRepository
    {
        void InsertLocation(Location location);
        void UpdateLocation(Location location);
        Location GetLocation(int locationId);
        IDictionary<int, Location> GetLocationsByIds(IList<int> locationIds, bool includeInfos = false);
    }
}
