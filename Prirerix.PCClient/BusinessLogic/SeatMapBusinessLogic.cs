/*
 * Reads seat maps from the local store and mirrors one seat map from the server into it.
 * SyncSeatMap walks the server's zones of the map and inserts or updates each zone. For each zone
 * it then pulls the seats and the seat-map shape zones and upserts them against local rows keyed
 * by Id. Each zone, its seats and its shape zones are committed separately, so zones finished
 * before a failure stay saved.
 */
using Prirerix.Common.ApiModels.SeatMap;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class SeatMapBusinessLogic : ISeatMapBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ISeatMapRepository _seatMapRepository;
        private readonly IZoneRepository _zoneRepository;
        private readonly ISeatRepository _seatRepository;
        private readonly ISeatMapShapeZoneRepository _seatMapShapeZoneRepository;

        public SeatMapBusinessLogic(VellaTro vellaTro, ISeatMapRepository seatMapRepository, IZoneRepository zoneRepository, ISeatRepository seatRepository, ISeatMapShapeZoneRepository seatMapShapeZoneRepository)
        {
            _vellaTro = vellaTro;
            _seatMapRepository = seatMapRepository;
            _zoneRepository = zoneRepository;
            _seatRepository = seatRepository;
            _seatMapShapeZoneRepository = seatMapShapeZoneRepository;
        }

        public SeatMap GetSeatMapById(int seatMapId)
        {
            return _seatMapRepository.GetSeatMapById(seatMapId);
        }

        /// <summary>
        /// Passes a cutoff of one hour before now; the repository query decides which maps count as
        /// due.
        /// </summary>
        public IList<SeatMap> GetSeatMapsToSynchronize()
        {
            return _seatMapRepository.GetSeatMapByLastTimeSynchronized(DateTime.Now.AddHours(-1));
        }

        public async Task SyncSeatMap(int seatMapId)
        {
            if (!_vellaTro.HasConnectionToApi)
            {
                return;
            }

            // The map is stamped and committed before any server call, so a sync that then throws
            // or gets null zones still leaves the map marked as synchronized now.
            SeatMap seatMap = _seatMapRepository.GetSeatMapById(seatMapId);
            seatMap.LastTimeSynchronized = DateTime.Now;
            _seatMapRepository.UpdateSeatMap(seatMap);
            _seatMapRepository.Commit();

            ZonesApiModel zonesApiModel = await _vellaTro.GetZonesByZoneMapId(seatMapId);
            if (zonesApiModel == null)
            {
                return;
            }

            // Local zones come back keyed by Id, so each server zone is matched by the same Id.
            IDictionary<int, Zone> zones = _zoneRepository.GetZonesOfSeatMap(seatMapId, true, true);

            foreach (Prirerix.Common.ApiModels.SeatMap.ZoneApiModel zoneApiModel in zonesApiModel.Zones)
            {
                // A server zone whose Id is known locally updates the tracked zone; any other
                // becomes a new Zone row.
                bool isUpdate = zones!.ContainsKey(zoneApiModel.Id);
                Zone? zone = isUpdate ? zones![zoneApiModel.Id] : new Zone();

                zone.MapZoneApiModel(zoneApiModel);
                zone.LastTimeSynchronized = DateTime.Now;
                zone.HasToBeSynchronized = false;
                if (isUpdate)
                {
                    _zoneRepository.UpdateZone(zone);
                }
                else
                {
                    _zoneRepository.InsertZone(zone);
                    // Adding the new zone to the dictionary means a later server zone with the
                    // same Id takes the update branch instead of inserting again.
                    zones.Add(zone.Id, zone);
                }
                // Committing here keeps the zone saved even if a later seat or shape call for it
                // throws.
                _zoneRepository.Commit();

                SeatsApiModel? seatsApiModel = await _vellaTro.GetSeatsOfZone(zone.Id);
                Dictionary<int, Seat> existingSeats = _seatRepository.GetSeatsOfZone(zone.Id)
                    .ToList()
                    .ToDictionary(s => s.Id, s => s);

                // A null response or a null Seats list skips the seat writes, but the zone still
                // goes on to its shape zones.
                if (seatsApiModel?.Seats != null)
                {
                    List<Seat> seatsToAdd = new List<Seat>();
                    List<Seat> seatsToUpdate = new List<Seat>();

                    foreach (var seatApiModel in seatsApiModel.Seats)
                    {
                        // Known seats are changed in place and batched for UpdateSeats; unknown
                        // ones are built new and batched for InsertSeats, with one commit for both
                        // batches.
                        if (existingSeats.TryGetValue(seatApiModel.Id, out Seat? existingSeat))
                        {
                            existingSeat.MapSeatApiModel(seatApiModel, zone.Id);
                            existingSeat.LastTimeSynchronized = DateTime.Now;
                            seatsToUpdate.Add(existingSeat);
                        }
                        else
                        {
                            existingSeat = new Seat();
                            existingSeat.MapSeatApiModel(seatApiModel, zone.Id);
                            existingSeat.LastTimeSynchronized = DateTime.Now;
                            seatsToAdd.Add(existingSeat);
                            // Recording the new seat under its Id makes a later entry with the
                            // same Id in this response take the update branch.
                            existingSeats.Add(existingSeat.Id, existingSeat);
                        }
                    }

                    if (seatsToAdd.Count > 0)
                    {
                        _seatRepository.InsertSeats(seatsToAdd);
                    }
                    if (seatsToUpdate.Count > 0)
                    {
                        _seatRepository.UpdateSeats(seatsToUpdate);
                    }
                    _seatRepository.Commit();
                }

                var seatMapShapeZonesApi = await _vellaTro.GetSeatMapShapesOfZone(zone.Id);
                // A null or empty shape list ends the work for this zone and moves on to the next
                // zone.
                if (seatMapShapeZonesApi == null || seatMapShapeZonesApi.Count < 1)
                {
                    continue;
                }
                // Existing shape zones of the zone are keyed by Id for matching against the server
                // list.
                var existingSeatMapShapeZones = _seatMapShapeZoneRepository.GetSeatMapShapeZonesByZoneId(zone.Id, false)
                        .ToList()
                        .ToDictionary(s => s.Id, s => s);


                if (seatMapShapeZonesApi?.Count > 0)
                {
                    List<SeatMapShapeZone> shapeZonesToAdd = new();
                    List<SeatMapShapeZone> shapeZonesToUpdate = new();

                    foreach (var seatMapShapeZoneApiModel in seatMapShapeZonesApi)
                    {
                        if (existingSeatMapShapeZones.TryGetValue(seatMapShapeZoneApiModel.Id, out var existingSeatMapShapeZone))
                        {
                            existingSeatMapShapeZone.MapSeatMapShapeZoneApiModel(seatMapShapeZoneApiModel);
                            existingSeatMapShapeZone.LastTimeSynchronized = DateTime.Now;
                            shapeZonesToUpdate.Add(existingSeatMapShapeZone);
                        }
                        else
                        {
                            // New shape zones get LastTimeSynchronized set before mapping; matched
                            // ones get it after mapping.
                            SeatMapShapeZone seatMapShapeZone = new SeatMapShapeZone
                            {
                                LastTimeSynchronized = DateTime.Now
                            };
                            seatMapShapeZone.MapSeatMapShapeZoneApiModel(seatMapShapeZoneApiModel);
                            shapeZonesToAdd.Add(seatMapShapeZone);
                        }
                    }
                    if (shapeZonesToAdd.Count > 0)
                    {
                        _seatMapShapeZoneRepository.InsertSeatMapShapeZones(shapeZonesToAdd);
                    }
                    if (shapeZonesToUpdate.Count > 0)
                    {
                        _seatMapShapeZoneRepository.UpdateSeatMapShapeZones(shapeZonesToUpdate);
                    }
                    // One commit per zone saves both the inserted and the updated shape zones.
                    _seatMapShapeZoneRepository.Commit();
                }
            }
        }
    }
}
