/*
 * Stages inserts, updates and deletions of PromotionTicketType links. The list methods call the
 * single-item methods one at a time, and those hand each link to the base Insert or Update.
 * Deletion selects links by promotion, by ticket type, or by both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class PromotionTicketTypeRepository(PcClientDbContext dbContext)
    : PcClientRepository(dbContext), IPromotionTicketTypeRepository
{
    public void InsertPromotionTicketTypes(IList<PromotionTicketType> promotionTicketTypes)
    {
        foreach (var promotionTicketType in promotionTicketTypes)
        {
            InsertPromotionTicketType(promotionTicketType);
        }
    }

    public void InsertPromotionTicketType(PromotionTicketType promotionTicketType)
    {
        Insert(promotionTicketType);
    }

    public void UpdatePromotionTicketTypes(IList<PromotionTicketType> promotionTicketTypes)
    {
        foreach (var promotionTicketType in promotionTicketTypes)
        {
            UpdatePromotionTicketType(promotionTicketType);
        }
    }

    public void UpdatePromotionTicketType(PromotionTicketType promotionTicketType)
    {
        Update(promotionTicketType);
    }

    public void DeletePromotionTicketTypes(int? promotionId = null, int? ticketTypeId = null)
    {
        // Without this check, both filters below would be skipped and the query would cover every
        // row of the table.
        if (!promotionId.HasValue && !ticketTypeId.HasValue)
            throw new Exception("You must pass the promotionId or the ticketTypeId.");
        IQueryable<PromotionTicketType> promotionTicketTypeList = DbContext.PromotionTicketTypes.AsQueryable();
        if (promotionId.HasValue)
            promotionTicketTypeList = promotionTicketTypeList.Where(ptt => ptt.PromotionId == promotionId);
        if (ticketTypeId.HasValue)
            promotionTicketTypeList = promotionTicketTypeList.Where(ptt => ptt.TicketTypeId == ticketTypeId);
        // When both ids are given, the filters combine with AND: promotionId 3 with ticketTypeId 8
        // removes only the link between those two. RemoveRange enumerates the query, loading the
        // matching rows, and marks them Deleted. Nothing is removed until the context is saved.
        DbContext.PromotionTicketTypes.RemoveRange(promotionTicketTypeList);
    }
}
