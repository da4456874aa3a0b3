/*
 * Reads event groups by id or by organizer, and stages inserts and updates of groups on the shared
 * DbContext. Single and bulk updates share one path through Update. The bulk insert goes through
 * AddRange directly.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class EventGroupRepository : PcClientRepository, IEventGroupRepository
{
    public EventGroupRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public IDictionary<int, EventGroup> GetEventGroupsByIds(IList<int> eventGroupIds)
    {
        // Ids with no matching group are simply missing from the dictionary. Duplicate ids in the
        // input produce one entry, since each row is returned once.
        var result = DbContext.EventGroups
            .Where(eg => eventGroupIds.Contains(eg.Id))
            .ToDictionary(eg => eg.Id);

        return result;
    }

    public void InsertEventGroup(EventGroup eventGroup)
    {
        Insert(eventGroup);
    }

    public void UpdateEventGroup(EventGroup eventGroup)
    {
        Update(eventGroup);
    }

    public void InsertEventGroups(IList<EventGroup> eventGroups)
    {
        DbContext.EventGroups.AddRange(eventGroups);
    }

    public void UpdateEventGroups(IList<EventGroup> eventGroups)
    {
        // Each group goes through the single-item update, so bulk and single updates behave alike.
        foreach (var eventGroup in eventGroups)
        {
            UpdateEventGroup(eventGroup);
        }
    }

    /// <summary>
    /// Returns the ids of the organizer's event groups.
    /// </summary>
    public IList<int> GetEventGroupIdsOfOrganizer(int organizerId)
    {
        // Only the ids are projected, so whole group rows are not loaded. An organizer without
        // groups yields an empty list.
        return DbContext.EventGroups.Where(eg => eg.OrganizerId == organizerId)
            .Select(eg => eg.Id)
            .ToList();
    }
}
