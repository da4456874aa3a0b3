/*
 * Declares batch insert and update of seat map shape zones and a lookup by zone id. The related
 * shape is loaded on request.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ISeatMapShapeZoneBusinessLogic
{
    void InsertSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones);

    void UpdateSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones);

    IList<SeatMapShapeZone> GetSeatMapShapeZonesByZoneId(int zoneId, bool includeSeatMapShape = false);
}
