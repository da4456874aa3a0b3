/*
 * Loads the zones of a seat map, optionally with their seats and seat-map shapes, and stages zone
 * inserts, updates and deletes. All reads start from one composable base query that adds eager
 * loading only when asked.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class ZoneRepository : PcClientRepository, IZoneRepository
{
    public ZoneRepository(PcClientDbContext dbContext) : base(dbContext) { }

    public Zone GetZoneById(int zoneId)
    {
        // Uses the base query with no includes, so this query does not eager-load Seats or
        // SeatMapShapeZones. Returns null if no zone has the id.
        return GetZonesBaseQuery().FirstOrDefault(z => z.Id == zoneId);
    }

    public IDictionary<int, Zone> GetZonesOfSeatMap(int seatMapId, bool includeSeats = false, bool includeSeatMapShapeZone = false)
    {
        // Filters by seat map in the database and keys the result by zone Id.
        return GetZonesBaseQuery(includeSeats, includeSeatMapShapeZone).Where(z => z.SeatMapId == seatMapId).ToDictionary(z => z.Id);
    }

    public void InsertZones(IList<Zone> zones)
    {
        foreach (var zone in zones)
        {
            InsertZone(zone);
        }
    }

    public void UpdateZones(IList<Zone> zones)
    {
        foreach (var zone in zones)
        {
            UpdateZone(zone);
        }
    }

    public void DeleteZones(IList<Zone> zones)
    {
        foreach (var zone in zones)
        {
            DeleteZone(zone);
        }
    }

    public void InsertZone(Zone zone)
    {
        Insert(zone);
    }

    public void UpdateZone(Zone zone)
    {
        Update(zone);
    }

    public void DeleteZone(Zone zone)
    {
        Delete(zone);
    }

    public IQueryable<Zone> GetZonesBaseQuery(bool includeSeats = false, bool includeSeatMapShapeZone = false)
    {
        var query = DbContext.Zones.AsQueryable();
        if (includeSeats)
        {
            query = query.Include(z => z.Seats);
        }
        if (includeSeatMapShapeZone)
        {
            // ThenInclude also loads the shape referenced by each zone-to-shape link.
            query = query.Include(z => z.SeatMapShapeZones).ThenInclude(ssz => ssz.SeatMapShape);
        }
        return query;
    }
}
