/*
 * Declares event info storage: an int-keyed dictionary read by ids, plus single and batch insert
 * and update. Commit and ClearTracker are inherited from IPcClientRepository.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IEventInfoRepository : IPcClientRepository
{
    IDictionary<int, EventInfo> GetEventInfosByIds(IList<int> eventInfoIds);
    void InsertEventInfo(EventInfo eventInfo);
    void UpdateEventInfo(EventInfo eventInfo);
    void InsertEventInfos(IList<EventInfo> eventInfos);
    void UpdateEventInfos(IList<EventInfo> eventInfos);
}
