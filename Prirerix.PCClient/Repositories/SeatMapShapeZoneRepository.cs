/*
 * Stages changes to SeatMapShapeZone rows and reads or removes them per zone. Batch updates go
 * through the private UpdateSeatMapShapeZone into the base Update. The zone-scoped delete and the
 * query both build on the same ZoneId filter.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Prirerix.PCClient.Repositories;

public class SeatMapShapeZoneRepository(PcClientDbContext dbContext)
    : PcClientRepository(dbContext), ISeatMapShapeZoneRepository
{
    public void InsertSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones)
    {
        DbContext.SeatMapShapeZones.AddRange(seatMapShapeZones);
    }

    public void UpdateSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones)
    {
        foreach (var sz in seatMapShapeZones)
        {
            UpdateSeatMapShapeZone(sz);
        }
    }

    private void UpdateSeatMapShapeZone(SeatMapShapeZone seatMapShapeZone)
    {
        Update(seatMapShapeZone);
    }

    public void DeleteSeatMapShapeZonesByZoneId(int zoneId)
    {
        // RemoveRange enumerates the query, loading every link of the zone, and marks each one
        // Deleted for the next save. A zone with no links changes nothing.
        DbContext.SeatMapShapeZones.RemoveRange(DbContext.SeatMapShapeZones.Where(ssz => ssz.ZoneId == zoneId));
    }

    public IList<SeatMapShapeZone> GetSeatMapShapeZonesByZoneId(int zoneId, bool includeSeatMapShape = false)
    {
        var query = DbContext.SeatMapShapeZones.AsQueryable();
        // SeatMapShape is loaded only when requested; otherwise this query does not load the
        // navigation.
        if (includeSeatMapShape)
        {
            query = query.Include(ssz => ssz.SeatMapShape);
        }
        return query.Where(ssz => ssz.ZoneId == zoneId).ToList();
    }
}
