/*
 * Declares storage for occupancy records: read by id, read a list selected by a last-synchronized
 * DateTime, insert and update.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IOccupancyRepository : IPcClientRepository
    {
        IList<Occupancy> GetOccupancyByLastTimeSynchronized(DateTime lastTimSynchronized);
        Occupancy GetOccupancyById(int occupancyId);
        void InsertOccupancy(Occupancy occupancy);
        void UpdateOccupancy(Occupancy occupancy);
    }
}
