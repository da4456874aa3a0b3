/*
 * Keeps the local store of promotions and their codes in step with the remote API that the
 * VellaTro instance reaches, and passes local counts and lists straight to the promotion
 * repository. SyncPromotion refreshes one known promotion and sorts its codes into deletes,
 * updates and inserts. SyncPromotions pulls a page of an organizer's promotions, inserts new ones
 * and updates known ones after clearing their stored ticket-type links. Both sync methods return
 * without writing when the API reports no connection.
 */
using Prirerix.Common.Business.Services;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class PromotionBusinessLogic : IPromotionBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly IPromotionRepository _promotionRepository;
        private readonly IPromotionCodeRepository _promotionCodeRepository;
        private readonly ITicketTypeRepository _ticketTypeRepository;
        private readonly IPromotionTicketTypeRepository _promotionTicketTypeRepository;
        private readonly IUnlockedPromotionTicketTypeRepository _unlockedPromotionTicketTypeRepository;

        public PromotionBusinessLogic(
            VellaTro vellaTro,
            IPromotionRepository promotionRepository,
            ITicketTypeRepository ticketTypeRepository,
            IPromotionTicketTypeRepository promotionTicketTypeRepository,
            IPromotionCodeRepository promotionCodeRepository,
            IUnlockedPromotionTicketTypeRepository unlockedPromotionTicketTypeRepository)
        {
            _vellaTro = vellaTro;
            _promotionRepository = promotionRepository;
            _promotionCodeRepository = promotionCodeRepository;
            _ticketTypeRepository = ticketTypeRepository;
            _promotionTicketTypeRepository = promotionTicketTypeRepository;
            _unlockedPromotionTicketTypeRepository = unlockedPromotionTicketTypeRepository;
        }

        public IList<Promotion> GetPromotionsOfOrganizer(int organizerId, bool includePromotionCodes = false)
        {
            return _promotionRepository.GetPromotionsOfOrganizer(organizerId, includePromotionCodes);
        }

        public IList<Promotion> GetPromotionsOfOrganizerToSynchronize(int organizerId)
        {
            return _promotionRepository.GetPromotionsOfOrganizerToSynchronize(organizerId);
        }

        public int CountPromotionsOfOrganizerToSynchronize(int organizerId)
        {
            return _promotionRepository.CountPromotionsOfOrganizerToSynchronize(organizerId);
        }

        public int CountLocalPromotionsOfOrganizer(int organizerId)
        {
            return _promotionRepository.CountPromotionsOfOrganizer(organizerId);
        }

        /// <summary>
        /// Counts the organizer's promotions on the remote API, unlike
        /// CountLocalPromotionsOfOrganizer; with no connection, or a null answer from the API, the
        /// result is 0.
        /// </summary>
        public int CountPromotionsOfOrganizer(int organizerId)
        {
            if (!_vellaTro.HasConnectionToApi) return 0;

            // The async call runs on the thread pool and Result blocks the caller until the remote
            // count arrives.
            return Task.Run(() =>
            {
                return _vellaTro.CountPromotionsOfOrganizer(organizerId);
            }).Result.GetValueOrDefault();
        }

        /// <summary>
        /// Only refreshes a promotion already stored locally; if the API or the local store lacks
        /// it, nothing is written, so this never creates promotions.
        /// </summary>
        public async Task SyncPromotion(int promotionId)
        {
            if (!_vellaTro.HasConnectionToApi) return;

            var promotionApi = await _vellaTro.GetPromotion(promotionId);
            if(promotionApi == null) return;

            var promotion = _promotionRepository.GetPromotionById(promotionId);
            if (promotion == null) return;


            // The stored codes decide below which codes are deleted and which API codes count as
            // updates rather than inserts.
            var promotionCodes = _promotionCodeRepository.GetPromotionCodesOfPromotion(promotionId);


            promotion.MapPromotionApiModel(promotionApi);

            promotion.LastTimeSynchronized = DateTime.Now;
            promotion.HasToBeSynchronized = false;

            List<PromotionCode> promotionCodesToDelete = new List<PromotionCode>();
            List<PromotionCode> promotionCodesToUpdate = new List<PromotionCode>();
            List<PromotionCode> promotionCodesToInsert = new List<PromotionCode>();

            
            // Ids arrive as different numeric types, so the local ids are cast to long. A null
            // code list becomes an empty set.
            var promotionCodeIdsInApiModel = promotionApi.PromotionCodes?
            .Select(pc => pc.Id)
            .Distinct()
            .ToHashSet() ?? new HashSet<long>();


            var promotionCodeIdsInDb = promotionCodes?
            .Select(pc => (long)pc.Id)
            .Distinct()
            .ToHashSet() ?? new HashSet<long>();

            // Only unused stored codes that the API no longer lists are deleted; a used code stays
            // even after it vanishes remotely. Example: stored {5, 9}, API {5, 7}, code 9 unused:
            // 9 is deleted, 5 updated, 7 inserted.
            if (promotionCodes != null && promotionCodes.Count > 0)
            {
                promotionCodesToDelete = promotionCodes
                  .Where(pc => !pc.IsUsed && !promotionCodeIdsInApiModel.Contains(pc.Id))
                  .ToList();
            }

            if (promotionApi.PromotionCodes?.Count > 0)
            {
                foreach (var promotionCodeApi in promotionApi.PromotionCodes)
                {
                    // Each API code is mapped onto a new entity, not onto the stored one, and
                    // marked as synchronized; updates are sent as these new objects.
                    var promotionCodeItem = new PromotionCode()
                    {
                        LastTimeSynchronized = DateTime.Now,
                        HasToBeSynchronized = false
                    };

                    promotionCodeItem = promotionCodeItem.MapPromotionCodeApiModel(promotionCodeApi);

                    if (promotionCodeIdsInDb.Contains(promotionCodeApi.Id))
                    {
                        promotionCodesToUpdate.Add(promotionCodeItem);
                    }
                    else
                    {
                        promotionCodesToInsert.Add(promotionCodeItem);
                        // Recording the id right away sends a repeated id in the API list to the
                        // update list instead of inserting it twice.
                        promotionCodeIdsInDb.Add(promotionCodeApi.Id);
                    }
                }
            }

            // The promotion is saved with an empty code list; its codes are written separately
            // below through the code repository.
            promotion.PromotionCodes = new List<PromotionCode>();
            _promotionRepository.UpdatePromotion(promotion);
            _promotionRepository.Commit();

            // Deletes, updates and inserts are each committed on their own, after the promotion,
            // so a failure in a later step leaves the earlier ones saved.
            if (promotionCodesToDelete.Any())
            {
                _promotionCodeRepository.DeletePromotionCodes(promotionCodesToDelete);
                _promotionCodeRepository.Commit();
            }

            if (promotionCodesToUpdate.Any())
            {
                _promotionCodeRepository.UpdatePromotionCodes(promotionCodesToUpdate);
                _promotionCodeRepository.Commit();
            }
            if (promotionCodesToInsert.Any())
            {
                _promotionCodeRepository.InsertPromotionCodes(promotionCodesToInsert);
                _promotionCodeRepository.Commit();
            }
        }

        /// <summary>
        /// Fetches one page of the organizer's promotions, sized by numberToTake and offset by
        /// numberToSkip, all of them by default; a null or empty page ends the call with no writes.
        /// </summary>
        public async Task SyncPromotions(int organizerId, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            if (!_vellaTro.HasConnectionToApi) return;

            _unlockedPromotionTicketTypeRepository.ClearTracker();
            var promotionsApi = await _vellaTro.GetPromotionsOfOrganizer(organizerId, numberToTake, numberToSkip);
            if (promotionsApi == null || promotionsApi.Count == 0) return;

            var promotionIds = promotionsApi.Select(p => (int)p.Id).ToList();

            var localDbPromotions = _promotionRepository.GetPromotionsByIds(promotionIds, true, true);
            var promotionsToInsert = new List<Promotion>();
            var promotionsToUpdate = new List<Promotion>();

            // All ticket-type ids named by any promotion, as plain or unlocking types, are checked
            // locally in one query; with none, the lookup is skipped.
            var ticketTypeIdsApi = promotionsApi.SelectMany(p => p.TicketTypesGroup.Concat(p.UnlockTicketTypeGroup)).Distinct().ToList();
            var localDbTicketTypeIds = ticketTypeIdsApi.Any() ? _ticketTypeRepository.GetExistingTicketTypesByIds(ticketTypeIdsApi) : new HashSet<int>();

            foreach (var promotionApi in promotionsApi)
            {
                //Map api to local if exists otherwise create a new one
                var promotionLocal = localDbPromotions.ContainsKey((int)promotionApi.Id) ? localDbPromotions[(int)promotionApi.Id] : new Promotion();
                promotionLocal.MapPromotionApiModel(promotionApi);
                
                promotionLocal.LastTimeSynchronized = DateTime.Now;
                promotionLocal.HasToBeSynchronized = false;
                // Links to ticket types missing locally are dropped. Example: API types {3, 8},
                // local {3}: only the link to 3 is kept.
                promotionLocal.PromotionTicketTypes = promotionLocal.PromotionTicketTypes.Where(ptt => localDbTicketTypeIds.Contains(ptt.TicketTypeId)).ToList();
                promotionLocal.UnlockedTicketTypes = promotionLocal.UnlockedTicketTypes.Where(utt => localDbTicketTypeIds.Contains(utt.TicketTypeId)).ToList();

                promotionLocal.LastTimeSynchronized = DateTime.Now.AddDays(-7);
                    

                // A promotion found locally has its stored ticket-type and unlocked ticket-type
                // links deleted before it is queued for update.
                if (localDbPromotions.ContainsKey((int)promotionApi.Id))
                {            
                    _promotionTicketTypeRepository.DeletePromotionTicketTypes(promotionLocal.Id, null);
                    _unlockedPromotionTicketTypeRepository.DeleteUnlockedPromotionTicketTypes(promotionLocal.Id, null);
                    promotionsToUpdate.Add(promotionLocal);
                }
                else
                {
                    promotionsToInsert.Add(promotionLocal);
                }
            }

            // The link deletions are committed before any promotion is inserted or updated.
            _promotionTicketTypeRepository.Commit();
            _unlockedPromotionTicketTypeRepository.Commit();
            if (promotionsToInsert.Any())
            {
                _promotionRepository.InsertPromotions(promotionsToInsert);
            }
            if (promotionsToUpdate.Any())
            {
                _promotionRepository.UpdatePromotions(promotionsToUpdate);
            }

            // One commit covers all inserts and updates of the page.
            if(promotionsToInsert.Any() || promotionsToUpdate.Any())
            {
                _promotionRepository.Commit();
            }
        }
    }
}
