/*
 * Thin wrapper that passes seat map shape zone reads and writes straight to the repository. The
 * insert and update methods do not call Commit here, unlike the sync methods in the other files,
 * so saving is left to whoever owns the repository's commit.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class SeatMapShapeZoneBusinessLogic : ISeatMapShapeZoneBusinessLogic
    {
        readonly VellaTro _vellaTro;
        readonly ISeatMapShapeZoneRepository _seatMapShapeZoneRepository;

        public SeatMapShapeZoneBusinessLogic(VellaTro vellaTro, ISeatMapShapeZoneRepository seatMapShapeZoneRepository)
        {
            _vellaTro = vellaTro;
            _seatMapShapeZoneRepository = seatMapShapeZoneRepository;
        }

        /// <summary>
        /// includeSeatMapShape is passed through so the repository can load each zone's related
        /// shape along with it.
        /// </summary>
        public IList<SeatMapShapeZone> GetSeatMapShapeZonesByZoneId(int zoneId, bool includeSeatMapShape = false)
            => _seatMapShapeZoneRepository.GetSeatMapShapeZonesByZoneId(zoneId, includeSeatMapShape);

        public void InsertSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones)
            => _seatMapShapeZoneRepository.InsertSeatMapShapeZones(seatMapShapeZones);

        public void UpdateSeatMapShapeZones(IList<SeatMapShapeZone> seatMapShapeZones)
            => _seatMapShapeZoneRepository.UpdateSeatMapShapeZones(seatMapShapeZones);
    }
}
