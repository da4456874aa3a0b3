/*
 * Declares a read of a seat map's zones as an int-keyed dictionary, with seats and shape zones
 * loaded on request.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IZoneBusinessLogic
{
    IDictionary<int, Zone> GetZonesOfSeatMap(int seatMapId, bool includeSeats = false, bool includeSeatMapShapeZone = false);
}
