/*
 * Reads and stages changes to Promotion rows through the shared DbContext, with optional eager
 * loading of promotion codes, unlocked ticket types and promotion ticket types. Most readers start
 * from the private GetPromotions query and add filters to it. Nothing is loaded until ToList,
 * ToDictionary, Count or FirstOrDefault runs. The range-based insert and update calls only mark
 * entities in the context, and nothing reaches the database until the context is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Prirerix.PCClient.Repositories;

public class PromotionRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), IPromotionRepository
{
    public Promotion GetPromotionById(int promotionId, bool includePromotionCodes = false)
    {
        // Returns null when no promotion has the id. PromotionCodes is loaded only when
        // includePromotionCodes is true.
        var result = GetPromotions(includePromotionCodes).FirstOrDefault(p => p.Id == promotionId);
        return result;
    }

    public Promotion GetPromotionByPromotionCodeId(int promotionCodeId)
    {
        // Makes two round trips: first the code, then its promotion. A missing code or a missing
        // promotion both yield null.
        var promotionCode = DbContext.PromotionCodes.FirstOrDefault(pc => pc.Id == promotionCodeId);
        if (promotionCode == null) return null;
        var result = DbContext.Promotions.FirstOrDefault(p => p.Id == promotionCode.PromotionId);
        return result;
    }

    public IDictionary<int, Promotion> GetPromotionsByIds(IList<int> promotionIds, bool includeUnlockTicketTypes = false,
        bool includePromotionTicketTypes = false)
    {
        // The Include calls are chained onto the base query, so promotion codes are never loaded
        // here. An empty id list gives an empty dictionary.
        var promotions = GetPromotions();
        
        if (includeUnlockTicketTypes)
        {
            promotions = promotions.Include(p => p.UnlockedTicketTypes);
        }
        
        if (includePromotionTicketTypes)
        {
            promotions = promotions.Include(p => p.PromotionTicketTypes);
        }
        
        return promotions
            .Where(p => promotionIds.Contains(p.Id))
            .ToDictionary(p => p.Id);
    }

    public IList<Promotion> GetPromotionsOfOrganizer(int organizerId, bool includePromotionCodes = false)
    {
        return GetPromotions(includePromotionCodes).Where(p => p.OrganizerId == organizerId).ToList();
    }

    public IList<Promotion> GetPromotionsOfOrganizerToSynchronize(int organizerId)
    {
        // Picks at most 50 promotions of the organizer that were last synchronized ten or more
        // minutes before the local clock at call time, oldest first. With the clock at 10:00, a
        // row stamped 09:45 qualifies and one stamped 09:55 does not.
        var promotions = DbContext.Promotions.Where(p =>
            p.OrganizerId == organizerId && p.LastTimeSynchronized <= DateTime.Now.AddMinutes(-10) &&
            p.HasToBeSynchronized == false).OrderBy(p => p.LastTimeSynchronized).Take(50).ToList();
        return promotions;
    }

    public int CountPromotionsOfOrganizerToSynchronize(int organizerId)
    {
        // Uses the same filter as GetPromotionsOfOrganizerToSynchronize but without the 50-row
        // cap, so the count can exceed what one call of that method returns. The two filters must
        // change together.
        var count = DbContext.Promotions.Count(p => p.OrganizerId == organizerId &&
                                                    p.LastTimeSynchronized <= DateTime.Now.AddMinutes(-10) &&
                                                    p.HasToBeSynchronized == false);
        return count;
    }

    public int CountPromotionsOfOrganizer(int organizerId)
    {
        return GetPromotions(false).Count(p => p.OrganizerId == organizerId);
    }

    public void InsertPromotions(IList<Promotion> promotions)
    {
        // AddRange only marks the promotions as Added in the context.
        DbContext.Promotions.AddRange(promotions);
    }

    public void InsertPromotion(Promotion promotion)
    {
        Insert(promotion);
    }

    public void UpdatePromotions(IList<Promotion> promotions)
    {
        // UpdateRange marks each given promotion as Modified, so all its columns are written when
        // the context is saved.
        DbContext.Promotions.UpdateRange(promotions);
    }

    public void UpdatePromotion(Promotion promotion)
    {
        Update(promotion);
    }

    #region Private Methods

    private IQueryable<Promotion> GetPromotions(bool includePromotionCodes = false)
    {
        var promotions = DbContext.Promotions.AsQueryable();
        if (includePromotionCodes)
        {
            promotions = promotions.Include(p => p.PromotionCodes);
        }
        return promotions;
    }

    #endregion
}
