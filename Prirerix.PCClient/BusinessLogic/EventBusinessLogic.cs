/*
 * Reads events from the local repositories and pulls events and their event infos from the
 * VellaTro API into them. The read methods hand their arguments straight to IEventRepository.
 * SyncEventsOfOrganizer returns without doing anything when HasConnectionToApi is false. Otherwise
 * it upserts one page of events and adds stub seat maps for zone maps that are not stored yet. It
 * commits each event, then calls SyncEventInfosOfEvent for that event before the optional
 * callback, so an event's infos are written only after its row is committed.
 */
using Prirerix.Common.ApiModels.Event.ManageEvents;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class EventBusinessLogic : IEventBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly IEventRepository _eventRepository;
    private readonly IEventInfoRepository _eventInfoRepository;
    private readonly ISeatMapRepository _seatMapRepository;
    
    public EventBusinessLogic(
        VellaTro vellaTro,
        IEventRepository eventRepository,
        IEventInfoRepository eventInfoRepository,
        ISeatMapRepository seatMapRepository)
    {
        _vellaTro = vellaTro;
        _eventRepository = eventRepository;
        _eventInfoRepository = eventInfoRepository;
        _seatMapRepository = seatMapRepository;
    }
    
    public Event GetEventById(int eventId, bool includeEventInfo = false, bool includeTicketTypes = false,
        bool includeTicketTypesInfos = false)
    {
        return _eventRepository.GetEventById(eventId, includeEventInfo, includeTicketTypes, includeTicketTypesInfos);
    }

    /// <summary>
    /// Returns 0 without an API connection instead of asking the API. Otherwise it blocks the
    /// calling thread on Task.Run until the API count arrives, so a synchronous caller gets a plain
    /// int.
    /// </summary>
    public int CountEventsOfOrganizer(int organizerId)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return 0;
        }
        
        return Task.Run(() =>
        {
            return _vellaTro.CountEvents(organizerId);
        }).Result;
    }

    public HashSet<int> GetEventIdsOfTicketTypes(IList<int> ticketTypeIds)
    {
        return _eventRepository.GetEventIdsOfTicketTypes(ticketTypeIds);
    }

    /// <summary>
    /// The defaults sort by End and then Start, both descending, and take every match. Every
    /// argument is passed to the repository unchanged.
    /// </summary>
    public IDictionary<int, Event> GetEvents(long? organizerId = null, IList<int>? eventIds = null,
        string? filterText = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeEventInfo = false,
        bool includeTicketTypes = false, bool includeTicketTypesInfos = false,
        bool includeOnlyEventsWithTicketTypes = false, bool includeOnlyEventsWithoutSeatMap = false,
        string? orderBy = "End DESC, Start DESC", int numberToTake = int.MaxValue, int numberToSkip = 0)
    {
        return _eventRepository.GetEvents(organizerId, eventIds, filterText, fromDate, toDate, includeEventInfo,
            includeTicketTypes, includeTicketTypesInfos, includeOnlyEventsWithTicketTypes,
            includeOnlyEventsWithoutSeatMap, orderBy, numberToTake, numberToSkip);
    }

    /// <summary>
    /// Syncs one page of the organizer's events, chosen by numberToTake and numberToSkip, with an
    /// empty filter text and no date limits. A null or empty API result ends the call with no
    /// writes.
    /// </summary>
    public async Task SyncEventsOfOrganizer(int organizerId, int numberToTake, int numberToSkip,
        Func<int, Task>? callback = null)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }
        
        var eventApiModels =
            await _vellaTro.GetEventList(organizerId, "", null, null, numberToTake, numberToSkip);

        if (eventApiModels == null || eventApiModels.Events.Count == 0)
        {
            return;
        }

        var eventIds = eventApiModels.Events.Select(e => e.Id).ToList();
        
        // Only positive zone map ids are looked up. Events and seat maps are each loaded once for
        // the whole page, not once per event.
        var zoneMapIds = eventApiModels.Events.Where(e => e.ZoneMapId > 0).Select(e => e.ZoneMapId!.Value).ToList();
        
        var events = _eventRepository.GetEvents(eventIds: eventIds);

        var seatMaps = _seatMapRepository.GetSeatMapByIds(zoneMapIds);
        
        foreach (var e in eventApiModels.Events)
        {
            var exists = events.ContainsKey(e.Id);

            // Stored events are updated in place on the loaded entity. Unknown ids start from a
            // blank Event that the mapping fills.
            var theEvent = exists ? events[e.Id] : new Event();

            theEvent.MapEventApiModel(e);

            theEvent.LastTimeSynchronized = DateTime.Now;
            theEvent.HasToBeSynchronized = false;

            if (theEvent.ZoneMapId.HasValue)
            {
                // A missing seat map gets a stub row that carries only its id, with its sync time
                // set seven days back so it reads as older than a freshly synchronized map. The
                // stub is committed at once and added to seatMaps, so a later event in the same
                // page that shares the zone map does not insert it again.
                if (!seatMaps.ContainsKey(theEvent.ZoneMapId.Value))
                {
                    var seatMap = new SeatMap()
                    {
                        Id = theEvent.ZoneMapId.Value,
                        LastTimeSynchronized = DateTime.Now.AddDays(-7)
                    };
                    
                    _seatMapRepository.InsertSeatMap(seatMap);
                    _seatMapRepository.Commit();
                    
                    seatMaps.Add(seatMap.Id, seatMap);
                }
            }
            
            if (exists)
            {
                _eventRepository.UpdateEvent(theEvent);
            }
            else
            {
                _eventRepository.InsertEvent(theEvent);
            }

            // Committing per event, before its infos are synced, keeps the earlier events stored
            // even if a later API call in this loop throws.
            _eventRepository.Commit();

            await SyncEventInfosOfEvent(theEvent.Id);

            if (callback == null)
            {
                continue;
            }

            // The callback runs once per event, in API order, after the event and its infos are
            // committed. It is awaited before the next event starts.
            await callback(theEvent.Id);
        }
    }

    /// <summary>
    /// Fetches all infos of one event and upserts them in two batches with one commit. A null
    /// result or an empty list returns with no writes.
    /// </summary>
    public async Task SyncEventInfosOfEvent(int eventId)
    {
        var eventInfos = await _vellaTro.GetEventInfosByEventId(eventId);

        if (eventInfos == null)
        {
            return;
        }

        if (eventInfos.EventInfos.Count == 0)
        {
            return;
        }

        var eventInfoIds = eventInfos.EventInfos.Select(ei => ei.Id).ToList();

        var dbEventInfos = _eventInfoRepository.GetEventInfosByIds(eventInfoIds);

        var newEventInfos = new List<EventInfo>();
        var modifiedEventInfos = new List<EventInfo>();

        foreach (var ei in eventInfos.EventInfos)
        {
            var exists = dbEventInfos.ContainsKey(ei.Id);

            // Stored infos are updated in place and new ones start blank. Both kinds get the sync
            // timestamp and lose their pending flag.
            var eventInfo = exists ? dbEventInfos[ei.Id] : new EventInfo();
            
            eventInfo.MapEventInfoApiModel(ei);
            eventInfo.LastTimeSynchronized = DateTime.Now;
            eventInfo.HasToBeSynchronized = false;

            if (exists)
            {
                modifiedEventInfos.Add(eventInfo);
            }
            else
            {
                newEventInfos.Add(eventInfo);
            }
        }

        // An empty insert or update batch is skipped, but Commit runs whenever the API returned at
        // least one info.
        if (newEventInfos.Any())
        {
            _eventInfoRepository.InsertEventInfos(newEventInfos);
        }

        if (modifiedEventInfos.Any())
        {
            _eventInfoRepository.UpdateEventInfos(modifiedEventInfos);
        }
        
        _eventInfoRepository.Commit();
    }

    public IList<int> GetEventIdsOfOrganizer(int organizerId, DateTime? fromDate = null, DateTime? toDate = null)
    {
        return _eventRepository.GetEventIdsOfOrganizer(organizerId, fromDate, toDate);
    }

    public IList<int> GetLocationIdsOfEventsByOrganizerId(int organizerId)
    {
        return _eventRepository.GetLocationIdsOfEventsByOrganizerId(organizerId);
    }
}
