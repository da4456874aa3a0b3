/*
 * Reads event infos by id and stages single or bulk inserts and updates on the shared DbContext.
 * Bulk updates loop through the single-item update.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class EventInfoRepository : PcClientRepository, IEventInfoRepository
{
    public EventInfoRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public IDictionary<int, EventInfo> GetEventInfosByIds(IList<int> eventInfoIds)
    {
        // Builds the dictionary keyed by Id from one query. Requested ids with no row are absent
        // from it.
        return DbContext.EventInfos.Where(ei => eventInfoIds.Contains(ei.Id))
            .ToDictionary(ei => ei.Id);
    }

    public void InsertEventInfo(EventInfo eventInfo)
    {
        Insert(eventInfo);
    }

    public void UpdateEventInfo(EventInfo eventInfo)
    {
        Update(eventInfo);
    }

    public void InsertEventInfos(IList<EventInfo> eventInfos)
    {
        DbContext.EventInfos.AddRange(eventInfos);
    }

    public void UpdateEventInfos(IList<EventInfo> eventInfos)
    {
        // Each item goes through UpdateEventInfo, so bulk and single updates share one path.
        foreach (var eventInfo in eventInfos)
        {
            UpdateEventInfo(eventInfo);
        }
    }
}
