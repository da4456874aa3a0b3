/*
 * Declares storage for seat map shape zone records grouped by zone id: bulk insert and update, a
 * read by zone that can include each shape, and deletion of all records of a zone.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ISeatMapShapeZoneRepository : IPcClientRepository
    {
        void InsertSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones);
        void UpdateSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones);
        void DeleteSeatMapShapeZonesByZoneId(int zoneId);
        IList<SeatMapShapeZone> GetSeatMapShapeZonesByZoneId(int zoneId, bool includeSeatMapShape = false);
    }
}
