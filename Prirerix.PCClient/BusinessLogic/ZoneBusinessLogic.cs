/*
 * Business-logic wrapper that returns the zones of a seat map, keyed by int, directly from
 * IZoneRepository.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class ZoneBusinessLogic: IZoneBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly IZoneRepository _zoneRepository;

        public ZoneBusinessLogic(VellaTro vellaTro, IZoneRepository zoneRepository)
        {
            _vellaTro = vellaTro;
            _zoneRepository = zoneRepository;
        }


        /// <summary>
        /// Both flags are passed to the repository unchanged. By default, neither seats nor the
        /// seat map's shape zone are requested.
        /// </summary>
        public IDictionary<int, Zone> GetZonesOfSeatMap(int seatMapId, bool includeSeats = false, bool includeSeatMapShapeZone = false)
        {
            return _zoneRepository.GetZonesOfSeatMap(seatMapId, includeSeats, includeSeatMapShapeZone);
        }
    }
}
