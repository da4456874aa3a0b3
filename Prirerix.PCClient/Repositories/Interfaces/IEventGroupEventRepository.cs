/*
 * Declares event group links: a batch insert, a deletion by group id, and a map from each event id
 * to a set of group ids.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IEventGroupEventRepository: IPcClientRepository
{
    void InsertEventGroupEvents(IList<EventGroupEvent> eventGroupEvents);
    
    void DeleteEventGroupEvents(int eventGroupId);
    
    IDictionary<int, HashSet<int>> GetEventGroupIdsOfEvents(IList<int> eventIds);
}
