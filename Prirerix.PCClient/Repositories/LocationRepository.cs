/*
 * Looks up, inserts and updates Location rows on the shared context, with an optional eager load
 * of each location's LocationInfos.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class LocationRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), ILocationRepository
{
    public Location? GetLocation(int locationId)
    {
        return DbContext.Locations.FirstOrDefault(l => l.Id == locationId);
    }

    public void InsertLocation(Location location)
    {
        Insert(location);
    }

    public void UpdateLocation(Location location)
    {
        Update(location);
    }

    public IDictionary<int, Location> GetLocationsByIds(IList<int> locationIds, bool includeInfos = false)
    {
        var locations = DbContext.Locations.AsQueryable();

        // Include makes the same query also fetch the LocationInfos collection; without it, this
        // query loads only the locations themselves.
        if (includeInfos)
        {
            locations = locations.Include(e => e.LocationInfos);
        }

        // Ids with no matching row are left out of the dictionary.
        return  locations.Where(l => locationIds.Contains(l.Id)).ToDictionary(l => l.Id, l => l);

    }
}
