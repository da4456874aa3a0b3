/*
 * Fetches Occupancy rows by id or by synchronization time and forwards inserts and updates to the
 * inherited helpers.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class OccupancyRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), IOccupancyRepository
{
    public IList<Occupancy> GetOccupancyByLastTimeSynchronized(DateTime lastTimSynchronized)
    {
        // The cutoff is inclusive: a row whose LastTimeSynchronized equals lastTimSynchronized is
        // returned along with all older ones.
        return DbContext.Occupancies.Where(o=>o.LastTimeSynchronized <= lastTimSynchronized).ToList();
    }

    public Occupancy GetOccupancyById(int occupancyId)
    {
        // Returns null when no occupancy has that id.
        return DbContext.Occupancies.FirstOrDefault(o => o.Id == occupancyId);
    }

    public void InsertOccupancy(Occupancy occupancy)
    {
        Insert(occupancy);
    }

    public void UpdateOccupancy(Occupancy occupancy)
    {
        Update(occupancy);
    }
}
