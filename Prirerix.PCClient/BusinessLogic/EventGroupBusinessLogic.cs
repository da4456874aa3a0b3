/*
 * Counts and syncs an organizer's event groups against the VellaTro API and reads the stored group
 * ids. Without an API connection the count is 0 and the sync does nothing. The sync fetches one
 * page of groups and loads the stored rows with the same ids in one call. It maps each API group
 * onto its stored row or a new one, then writes an insert batch and an update batch with one
 * commit.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class EventGroupBusinessLogic : IEventGroupBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly IEventGroupRepository _eventGroupRepository;
    
    public EventGroupBusinessLogic(
        VellaTro vellaTro,
        IEventGroupRepository eventGroupRepository)
    {
        _vellaTro = vellaTro;
        _eventGroupRepository = eventGroupRepository;
    }
    
    public int CountEventGroupsOfOrganizer(int organizerId)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return 0;
        }
        
        // Blocks on Task.Run until the API answers, and a null count becomes 0.
        return Task.Run(() =>
        {
            return _vellaTro.CountEventGroups(organizerId);
        }).Result ?? 0;
    }

    /// <summary>
    /// The defaults take every group from the start, and callers can page with numberToTake and
    /// numberToSkip instead.
    /// </summary>
    public async Task SyncEventGroups(int organizerId, int numberToTake = int.MaxValue, int numberToSkip = 0)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }
        
        var eventGroups = await _vellaTro.GetEventGroups(organizerId, numberToTake, numberToSkip);

        if (eventGroups.Count == 0)
        {
            return;
        }

        var eventGroupIds = eventGroups.Select(eg => eg.Id).ToList();
        
        var existingEventGroups = _eventGroupRepository.GetEventGroupsByIds(eventGroupIds);

        var newEventGroups = new List<EventGroup>();
        var modifiedEventGroups = new List<EventGroup>();
            
        foreach (var eg in eventGroups)
        {
            // Stored groups are mapped in place, so the update batch carries the loaded entities
            // themselves.
            var eventGroup = existingEventGroups.ContainsKey(eg.Id) ? existingEventGroups[eg.Id] : new EventGroup();
                
            eventGroup.MapEventGroupApiModel(eg);
                
            if (existingEventGroups.ContainsKey(eg.Id))
            {
                modifiedEventGroups.Add(eventGroup);
            }
            else
            {
                newEventGroups.Add(eventGroup);
            }
        }

        if (newEventGroups.Any())
        {
            _eventGroupRepository.InsertEventGroups(newEventGroups);
        }

        if (modifiedEventGroups.Any())
        {
            _eventGroupRepository.UpdateEventGroups(modifiedEventGroups);
        }

        // Commit runs only after at least one insert or update has been queued.
        if (newEventGroups.Any() || modifiedEventGroups.Any())
        {
            _eventGroupRepository.Commit();
        }
    }

    public IList<int> GetEventGroupIdsOfOrganizer(int organizerId)
    {
        return _eventGroupRepository.GetEventGroupIdsOfOrganizer(organizerId);
    }
}
