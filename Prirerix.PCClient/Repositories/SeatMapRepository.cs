/*
 * Reads SeatMap rows by id, by a list of ids or by synchronization time. Single seat maps are
 * passed to the base Insert, Update and Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class SeatMapRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), ISeatMapRepository
{
    public SeatMap GetSeatMapById(int seatMapId)
    {
        return DbContext.SeatMaps.FirstOrDefault(sm => sm.Id == seatMapId);
    }

    public IList<SeatMap> GetSeatMapByLastTimeSynchronized(DateTime lastTimSynchronized)
    {
        // The bound is inclusive: seat maps synchronized exactly at the given time are returned
        // too.
        return DbContext.SeatMaps.Where(sm => sm.LastTimeSynchronized <= lastTimSynchronized).ToList();
    }

    public IDictionary<int, SeatMap> GetSeatMapByIds(IList<int> seatMapIds)
    {
        // An empty id list yields an empty dictionary keyed by seat map id.
        return DbContext.SeatMaps.Where(sm => seatMapIds.Contains(sm.Id)).ToDictionary(sm => sm.Id);
    }

    public void InsertSeatMap(SeatMap seatMap)
    {
        Insert(seatMap);
    }

    public void UpdateSeatMap(SeatMap seatMap)
    {
        Update(seatMap);
    }

    public void DeleteSeatMap(SeatMap seatMap)
    {
        Delete(seatMap);
    }
}
