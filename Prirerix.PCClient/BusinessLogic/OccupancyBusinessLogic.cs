/*
 * Refreshes locally stored occupancies from the API and lists them by sync time. SyncOccupancy
 * only updates a row that already exists locally. It skips the row when the API has no record or
 * names a zone or seat that is not stored locally, so this method never sets a reference that
 * cannot be resolved locally. GetOccupancyByLastTimeSynchronized hands the repository a cutoff of
 * one hour before now.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class OccupancyBusinessLogic : IOccupancyBusinessLogic
    {
        private readonly VellaTro _vellaTro;

        private readonly IOccupancyRepository _occupancyRepository;
        private readonly ISeatRepository _seatRepository;
        private readonly IZoneRepository _zoneRepository;

        public OccupancyBusinessLogic(VellaTro vellaTro, IOccupancyRepository occupancyRepository, ISeatRepository seatRepository, IZoneRepository zoneRepository)
        {
            _vellaTro = vellaTro;
            _occupancyRepository = occupancyRepository;
            _seatRepository = seatRepository;
            _zoneRepository = zoneRepository;
        }

        public IList<Occupancy> GetOccupancyByLastTimeSynchronized()
        {
            return _occupancyRepository.GetOccupancyByLastTimeSynchronized(DateTime.Now.AddHours(-1));
        }

        public async Task SyncOccupancy(int occupancyId)
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            // The local row is checked before the API call, so ids unknown locally cost no request
            // and are never inserted here.
            var occupancy = _occupancyRepository.GetOccupancyById(occupancyId);
            if (occupancy == null)
                return;

            var occupancyApiModel = await _vellaTro.GetOccupancyById(occupancyId);
            if (occupancyApiModel == null)
                return;
            // Each nullable id is checked only when it has a value; a null ZoneId or SeatId passes
            // and is copied as null below.
            if (occupancyApiModel.ZoneId != null && _zoneRepository.GetZoneById((int)occupancyApiModel.ZoneId) == null)
                return;
            if (occupancyApiModel.SeatId != null && _seatRepository.GetSeatBySeatId((int)occupancyApiModel.SeatId) == null)
                return;

            occupancy.SeatId = occupancyApiModel.SeatId;
            occupancy.ZoneId = occupancyApiModel.ZoneId;
            occupancy.TicketTypeId = occupancyApiModel.TicketTypeId;
            // The timestamp is set only after every check has passed, so a skipped occupancy keeps
            // its old sync time.
            occupancy.LastTimeSynchronized = DateTime.Now;

            _occupancyRepository.UpdateOccupancy(occupancy);
            _occupancyRepository.Commit();
        }
    }
}
