/*
 * Declares zone persistence: lookup by id, a seat map's zones in a dictionary, and single and bulk
 * insert, update and delete.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IZoneRepository : IPcClientRepository
{
    Zone GetZoneById(int zoneId);
    /// <summary>
    /// Both include flags default to false, so callers who need seats or seat-map shape zones must
    /// pass true.
    /// </summary>
    IDictionary<int, Zone> GetZonesOfSeatMap(int seatMapId, bool includeSeats = false, bool includeSeatMapShapeZone = false);
    void InsertZones(IList<Zone> zones);
    void UpdateZones(IList<Zone> zones);
    void DeleteZones(IList<Zone> zones);
    void InsertZone(Zone zone);
    void UpdateZone(Zone zone);
    void DeleteZone(Zone zone);
}
