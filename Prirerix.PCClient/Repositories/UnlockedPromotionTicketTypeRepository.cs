/*
 * Stores, reads and removes the records linking promotions to ticket types in the EF Core context.
 * Inserts and deletes are only staged on the context, and none of these methods saves changes, so
 * a caller must save afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class UnlockedPromotionTicketTypeRepository : PcClientRepository, IUnlockedPromotionTicketTypeRepository
{
    public UnlockedPromotionTicketTypeRepository(PcClientDbContext dbContext) : base(dbContext) { }

    public void InsertUnlockedPromotionTicketTypes(IList<UnlockedPromotionTicketType> unlockedPromotionTicketTypes)
    {
        DbContext.UnlockedPromotionTicketTypes.AddRange(unlockedPromotionTicketTypes);
    }

    /// <summary>
    /// The id filter runs in the database and the rows are then grouped in memory. Ids with no rows
    /// are absent from the result: ids [3, 4] with rows only for 3 give {3: [...]}.
    /// </summary>
    public IDictionary<int, List<UnlockedPromotionTicketType>> GetUnlockedByPromotionTicketTypesByTicketTypeIds(IList<int> ticketTypeIds)
    {
        return DbContext.UnlockedPromotionTicketTypes.AsQueryable()
            .Where(uptt => ticketTypeIds.Contains(uptt.TicketTypeId))
            .ToList()
            .GroupBy(uptt => uptt.TicketTypeId)
            .ToDictionary(gby => gby.Key, gby => gby.ToList());
    }

    public void DeleteUnlockedPromotionTicketTypes(int? promotionId = null, int? ticketTypeId = null)
    {
        // Without this guard, a call with no arguments would delete every row. When both filters
        // are given, they combine with AND.
        if (!promotionId.HasValue && !ticketTypeId.HasValue)
        {
            throw new Exception("You must pass the promotionId or the ticketTypeId.");
        }

        var uptQuery = DbContext.UnlockedPromotionTicketTypes.AsQueryable();
        if (promotionId.HasValue)
        {
            uptQuery = uptQuery.Where(uptt => uptt.PromotionId == promotionId);
        }
        if (ticketTypeId.HasValue)
        {
            uptQuery = uptQuery.Where(uptt => uptt.TicketTypeId == ticketTypeId);
        }

        DbContext.UnlockedPromotionTicketTypes.RemoveRange(uptQuery);
    }
}
