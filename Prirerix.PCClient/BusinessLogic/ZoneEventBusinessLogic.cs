/*
 * Keeps the locally stored zone events of one event in step with the API. SyncZoneEvents loads the
 * event, takes its zone map's zones, and asks VellaTro for each zone's events. It then replaces
 * the stored rows for those zones and commits once. GetZoneEventsGroupByZoneId only reads local
 * rows, grouped by zone id.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class ZoneEventBusinessLogic : IZoneEventBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly IZoneEventRepository _zoneEventRepository;
        private readonly IZoneRepository _zoneRepository;
        private readonly IEventRepository _eventRepository;

        public ZoneEventBusinessLogic(VellaTro vellaTro, IZoneEventRepository zoneEventRepository, IZoneRepository zoneRepository, IEventRepository eventRepository)
        {
            _vellaTro = vellaTro;
            _zoneEventRepository = zoneEventRepository;
            _zoneRepository = zoneRepository;
            _eventRepository = eventRepository;
        }

        public IDictionary<int, List<ZoneEvent>> GetZoneEventsGroupByZoneId(int eventId)
        {
            return _zoneEventRepository.GetZoneEventsGroupByZoneId(eventId);
        }

        public async Task SyncZoneEvents(int eventId)
        {
            // The event must exist locally, because its TicketTypes and ZoneMapId are read without
            // a null check. The ticket type ids collected next filter the API data below.
            var eventItem = _eventRepository.GetEventById(eventId, false, true, false);

            var eventTicketTypeIds = eventItem.TicketTypes.Select(tt => tt.Id).ToList();
            ICollection<int> zoneIds;
            // Syncing happens only with an API connection and a zone map id above 0. Otherwise the
            // method returns before any delete, so the existing local zone events stay as they
            // are.
            if (_vellaTro.HasConnectionToApi && eventItem.ZoneMapId > 0)
            {
                zoneIds = _zoneRepository.GetZonesOfSeatMap(eventItem.ZoneMapId ?? 0, false, false).Keys;
            }
            else
            {
                return;
            }

            List<ZoneEvent> zoneEventsToInsert = new List<ZoneEvent>();
            List<ZoneEvent> zoneEventsToDelete = new List<ZoneEvent>();

            var zoneEvents = _zoneEventRepository.GetZoneEventsGroupByZoneId(eventId);

            foreach (var zoneId in zoneIds)
            {
                var zoneEventList = new List<ZoneEvent>();
                // A zone with no local rows keeps the empty list, so nothing is scheduled for
                // deletion for it.
                if (zoneEvents != null && zoneEvents.TryGetValue(zoneId, out var eventidZoneEventList))
                {
                    zoneEventList = eventidZoneEventList;
                }

                var zoneEventsApiModel = await _vellaTro.GetZoneEventsOfEvent(zoneId, eventId);

                if (zoneEventList.Any())
                {
                    // Every local row of each map zone is scheduled for deletion, even when the
                    // API returns null or no entries for that zone. The API result therefore fully
                    // replaces the local set per zone.
                    zoneEventsToDelete.AddRange(zoneEventList);
                }

                if (zoneEventsApiModel != null && zoneEventsApiModel.ZoneEvents.Count > 0)
                {
                    foreach (var zoneEventApiModel in zoneEventsApiModel.ZoneEvents)
                    {
                        // Only positive ticket type ids that are not among this event's ticket
                        // types are skipped. With event ticket types {7, 9}, API entries with ids
                        // 0 and 7 are inserted and one with id 12 is dropped.
                        if (zoneEventApiModel.TicketTypeId > 0 &&
                            !eventTicketTypeIds.Contains(zoneEventApiModel.TicketTypeId))
                        {
                            //save only ticket types of event
                            continue;
                        }

                        var zoneEvent = new ZoneEvent();
                        zoneEvent.MapZoneEventApiModel(zoneEventApiModel);

                        zoneEventsToInsert.Add(zoneEvent);
                    }
                }
            }
            
            // Deletes are issued before inserts, and a single Commit follows both. If neither list
            // has entries, only the Commit runs.
            if (zoneEventsToDelete.Any())
            {
                _zoneEventRepository.DeleteZoneEvents(zoneEventsToDelete);
            }

            if (zoneEventsToInsert.Any())
            {
                _zoneEventRepository.InsertZoneEvents(zoneEventsToInsert);
            }

            _zoneEventRepository.Commit();
        }
    }
}
