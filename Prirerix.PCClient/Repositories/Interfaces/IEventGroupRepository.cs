/*
 * Declares event group storage: a dictionary read by ids, single and batch insert and update, and
 * a read of an organizer's group ids.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IEventGroupRepository : IPcClientRepository
{
    IDictionary<int, EventGroup> GetEventGroupsByIds(IList<int> eventGroupIds);

    void InsertEventGroup(EventGroup eventGroup);

    void UpdateEventGroup(EventGroup eventGroup);
    
    void InsertEventGroups(IList<EventGroup> eventGroups);

    void UpdateEventGroups(IList<EventGroup> eventGroups);

    /// <summary>
    /// Returns the ids of the organizer's event groups.
    /// </summary>
    IList<int> GetEventGroupIdsOfOrganizer(int organizerId);
}
