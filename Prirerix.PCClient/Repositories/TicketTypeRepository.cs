/*
 * Reads and writes ticket type rows through the PcClientDbContext inherited from
 * PcClientRepository. Insert and Update hand the entity to the base class's generic helpers. The
 * keyed lookups go through GetTicketTypes, which sets which related collections are eagerly loaded
 * before the id filter is applied.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

[ExcludeFromCodeCoverage]
public class TicketTypeRepository : PcClientRepository, ITicketTypeRepository
{
    public TicketTypeRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public IList<int> GetTicketTypeIdsOfEvent(IList<int> eventIds)
    {
        // Only the Id column is projected, so no TicketType entities are materialized; an empty
        // eventIds list gives an empty result.
        return DbContext.TicketTypes.Where(tt => eventIds.Contains(tt.EventId)).Select(tt => tt.Id).ToList();
    }

    public void Insert(TicketType ticketType)
    {
        Insert<TicketType>(ticketType);
    }

    public void Update(TicketType ticketType)
    {
        Update<TicketType>(ticketType);
    }

    public IDictionary<int, TicketType> GetTicketTypesOfEvent(IList<int> eventIds, bool includeTicketTypesInfos = false)
    {
        // Each ticket type is keyed by its Id, and ToDictionary throws if two rows share an Id.
        return GetTicketTypes(includeTicketTypesInfos).Where(tt => eventIds.Contains(tt.EventId))
            .ToDictionary(tt => tt.Id);
    }

    public IDictionary<int, TicketType> GetTicketTypesByIds(IList<int> ticketTypeIds,
        bool includeTicketTypesInfos = false, bool includeTicketTypeByPointOfSales = false)
    {
        return GetTicketTypes(includeTicketTypesInfos, includeTicketTypeByPointOfSales)
            .Where(tt => ticketTypeIds.Contains(tt.Id))
            .ToDictionary(tt => tt.Id);
    }

    public HashSet<int> GetExistingTicketTypesByIds(IList<int> ticketTypeIds)
    {
        // Returns the subset of the requested ids that have a row: asking for 1, 2 and 99 when 99
        // has no row gives {1, 2}.
        return GetTicketTypes().Where(tt => ticketTypeIds.Contains(tt.Id)).Select(tt => tt.Id).Distinct().ToHashSet();
    }

    private IQueryable<TicketType> GetTicketTypes(bool includeTicketTypesInfos = false,
        bool includeTicketTypeByPointOfSales = false)
    {
        var ticketTypes = DbContext.TicketTypes.AsQueryable();
        // Include is added only on request, so by default these navigation collections stay
        // unloaded on the returned entities.
        if (includeTicketTypesInfos) ticketTypes = ticketTypes.Include(tt => tt.TicketTypeInfos);
        if (includeTicketTypeByPointOfSales) ticketTypes = ticketTypes.Include(tt => tt.TicketTypeByPointOfSales);
        return ticketTypes;
    }
}
