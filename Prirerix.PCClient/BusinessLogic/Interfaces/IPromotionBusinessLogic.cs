/*
 * Declares promotion reads, counts and syncs for an organizer. There are separate counts for all
 * promotions, local ones and those to synchronize, each taking an organizer id. SyncPromotion
 * handles a single id, while SyncPromotions defaults to every promotion from the start (take
 * int.MaxValue, skip 0).
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IPromotionBusinessLogic
{
    IList<Promotion> GetPromotionsOfOrganizer(int organizerId, bool includePromotionCodes = false);

    int CountPromotionsOfOrganizer(int organizerId);

    int CountLocalPromotionsOfOrganizer(int organizerId);

    Task SyncPromotion(int promotionId);

    Task SyncPromotions(int organizerId, int numberToTake = int.MaxValue, int numberToSkip = 0);

    IList<Promotion> GetPromotionsOfOrganizerToSynchronize(int organizerId);

    int CountPromotionsOfOrganizerToSynchronize(int organizerId);
}
