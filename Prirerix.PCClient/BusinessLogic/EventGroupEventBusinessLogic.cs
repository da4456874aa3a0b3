/*
 * Replaces the stored membership of one event group with the events that the VellaTro API lists
 * for it. All pages are fetched first, and only events already stored locally are kept. The
 * group's old links are then deleted and the new ones inserted, and both changes are written by
 * the same commit.
 */
using Prirerix.Common.ApiModels.Event.EventsThatAreInEventGroup;
using Prirerix.Common.VellaTro;
using Prirerix.Common.Utilities;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class EventGroupEventBusinessLogic : IEventGroupEventBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly IEventGroupEventRepository _eventGroupEventRepository;
    private readonly IEventRepository _eventRepository;
    
    public EventGroupEventBusinessLogic(
        VellaTro vellaTro,
        IEventRepository eventRepository,
        IEventGroupEventRepository eventGroupEventRepository)
    {
        _vellaTro = vellaTro;
        _eventGroupEventRepository = eventGroupEventRepository;
        _eventRepository = eventRepository;
    }
    
    public async Task SyncEventGroupEvents(int eventGroupId, string LanguageCode)
    {
        // Fetches with the fixed code "de", 100 members per request. The LanguageCode
        // parameter is not used.
        const int pageSize = 100;

        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }

        var allEvents = new List<EventApiModel>();
        IList<EventApiModel> page;
        // Paging uses the count already collected as the skip and stops at the first short page.
        // With 250 members it requests skips 0, 100 and 200 and stops after 50 come back. With
        // exactly 200, a third request returns 0 and ends the loop.
        do
        {
            page = (await _vellaTro.GetEventsThatAreInEventGroup(eventGroupId, "de", pageSize, allEvents.Count))?.Events;
            // A null page at any point ends the call before any write, so the stored links stay as
            // they were.
            if (page == null)
            {
                return;
            }

            allEvents.AddRange(page);
        } while (page.Count >= pageSize);

        // An empty group also returns early, so its existing links are kept rather than cleared.
        if (allEvents.Count == 0)
        {
            return;
        }

        var eventIds = allEvents.Select(e => e.Id).ToList();
        
        var existingEventIds = _eventRepository.GetExistingEventsByIds(eventIds);

        var eventGroupEvents = new List<EventGroupEvent>();
        
        foreach (var ev in allEvents)
        {
            // Events that are not stored locally are skipped, so every inserted link refers to an
            // existing event row.
            if (!existingEventIds.Contains(ev.Id))
            {
                continue;
            }
            
            eventGroupEvents.Add(new EventGroupEvent()
            {
                EventGroupId = eventGroupId,
                EventId = ev.Id
            });
        }
        
        // Deleting every old link first makes the inserted list the group's full membership. Both
        // changes are saved by the single Commit below.
        _eventGroupEventRepository.DeleteEventGroupEvents(eventGroupId);

        if (eventGroupEvents.Any())
        {
            _eventGroupEventRepository.InsertEventGroupEvents(eventGroupEvents);
        }

        _eventGroupEventRepository.Commit();
    }
}
