/*
 * Reads and stages LocationInfo rows through the DbContext exposed by the base repository. Lookups
 * query DbContext.LocationInfos directly. Single inserts and updates use the inherited Insert and
 * Update helpers, and the list update loops over the single one.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class LocationInfoRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), ILocationInfoRepository
{
    public IList<LocationInfo> GetLocationInfosByLocationId(int locationId)
    {
        return DbContext.LocationInfos.Where(li => li.LocationId == locationId).ToList();
    }

    public void InsertLocationInfos(IList<LocationInfo> locationInfos)
    {
        // AddRange only marks the entities as Added in the context; nothing is written until the
        // context saves changes.
        DbContext.LocationInfos.AddRange(locationInfos);
    }

    public void InsertLocationInfo(LocationInfo locationInfo)
    {
        Insert(locationInfo);
    }

    public void UpdateLocationInfos(IList<LocationInfo> locationInfos)
    {
        foreach (var locationInfo in locationInfos)
        {
            UpdateLocationInfo(locationInfo);
        }
    }

    public void UpdateLocationInfo(LocationInfo locationInfo)
    {
        Update(locationInfo);
    }

    public IDictionary<int, LocationInfo> GetLocationInfosByIds(IList<int> locationInfoIds)
    {
        // Ids with no matching row are simply absent from the result, so an empty id list gives an
        // empty dictionary.
        return DbContext.LocationInfos.Where(ei => locationInfoIds.Contains(ei.Id)).ToDictionary(ei => ei.Id);
    }
}
