/*
 * Declares storage for seat maps: one read by id, several into a dictionary, a list selected by a
 * last-synchronized time, and insert, update and delete of a single map.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ISeatMapRepository : IPcClientRepository
    {
        SeatMap GetSeatMapById(int seatMapId);
        IList<SeatMap> GetSeatMapByLastTimeSynchronized(DateTime lastTimSynchronized);
        IDictionary<int, SeatMap> GetSeatMapByIds(IList<int> seatMapIds);
        void InsertSeatMap(SeatMap seatMap);
        void UpdateSeatMap(SeatMap seatMap);
        void DeleteSeatMap(SeatMap seatMap);
    }
}
