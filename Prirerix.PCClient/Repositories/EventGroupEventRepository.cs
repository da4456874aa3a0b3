/*
 * Keeps the link rows between events and event groups. Links can be added in bulk or all removed
 * for one group. Each event's group ids can be read back as a set. Changes are only staged on the
 * shared DbContext.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class EventGroupEventRepository : PcClientRepository, IEventGroupEventRepository
{
    public EventGroupEventRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public void InsertEventGroupEvents(IList<EventGroupEvent> eventGroupEvents)
    {
        DbContext.EventGroupEvents.AddRange(eventGroupEvents);
    }

    public void DeleteEventGroupEvents(int eventGroupId)
    {
        // Matching rows are selected by the query and marked for removal. An id with no links
        // removes nothing.
        DbContext.EventGroupEvents.RemoveRange(DbContext.EventGroupEvents.Where(eg => eg.EventGroupId == eventGroupId));
    }

    public IDictionary<int, HashSet<int>> GetEventGroupIdsOfEvents(IList<int> eventIds)
    {
        // Filtering runs in the database, while grouping runs in memory after ToList. Events
        // without links are absent from the result rather than mapped to an empty set.
        var result = DbContext.EventGroupEvents.Where(ege => eventIds.Contains(ege.EventId))
            .ToList()
            .GroupBy(ege => ege.EventId)
            .ToDictionary(gby => gby.Key, gby => gby
                    .Select(ege => ege.EventGroupId)
                    .Distinct()
                    .ToHashSet());

        return result;
    }
}
