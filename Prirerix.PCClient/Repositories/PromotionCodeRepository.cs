/*
 * Reads and writes promotion codes through an Entity Framework Core context, counts how often
 * codes were used, and generates new random codes not yet in the database. Lookups start from two
 * private query builders that can eager-load each code's promotion, and for one of them the
 * promotion's unlocked ticket types as well. Single inserts, updates and deletes go to the base
 * repository, and the batch versions loop over the single ones. Usage counts run separate
 * server-side queries for regular and local orders or tickets and add the results together in
 * memory. Code generation repeats a generate, check and filter round until it has enough codes
 * that do not yet exist.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class PromotionCodeRepository : PcClientRepository, IPromotionCodeRepository
    {
        public PromotionCodeRepository(PcClientDbContext dbContext) : base(dbContext) { }

        public PromotionCode GetPromotionCodeById(int promotionCodeId, bool includePromotions = false)
        {
            return GetPromotionCodes(includePromotions)
                .FirstOrDefault(p => p.Id == promotionCodeId);
        }

        /// <summary>
        /// Requested ids that match no row are simply missing from the result, and repeated ids in
        /// the input have no effect because they only feed a Contains filter.
        /// </summary>
        public IDictionary<int, PromotionCode> GetPromotionCodesByIds(IList<int> promotionCodeIds)
        {
            return GetPromotionCodes()
                .Where(p => promotionCodeIds.Contains(p.Id))
                .ToDictionary(p => p.Id);
        }

        public IList<PromotionCode> GetPromotionCodesOfPromotion(int promotionId, bool includePromotions = false)
        {
            return GetPromotionCodes(includePromotions)
                .Where(p => p.PromotionId == promotionId)
                .ToList();
        }

        public void InsertPromotionCodes(IList<PromotionCode> promotionCodes)
        {
            foreach (var promotionCode in promotionCodes)
            {
                InsertPromotionCode(promotionCode);
            }
        }

        public void InsertPromotionCode(PromotionCode promotionCode)
        {
            Insert(promotionCode);
        }

        public void UpdatePromotionCodes(IList<PromotionCode> promotionCodes)
        {
            foreach (var promotionCode in promotionCodes)
            {
                UpdatePromotionCode(promotionCode);
            }
        }

        public void UpdatePromotionCode(PromotionCode promotionCode)
        {
            Update(promotionCode);
        }

        public void DeletePromotionCodes(IList<PromotionCode> promotionCodes)
        {
            foreach (var promotionCode in promotionCodes)
            {
                DeletePromotionCode(promotionCode);
            }
        }

        public void DeletePromotionCode(PromotionCode promotionCode)
        {
            Delete(promotionCode);
        }

        /// <summary>
        /// RemoveRange enumerates the filtered query, which loads the matching codes into the
        /// context and marks them Deleted. The rows are removed only when the context's changes are
        /// saved.
        /// </summary>
        public void DeletePromotionCodesOfPromotion(int promotionId)
        {
            DbContext.PromotionCodes.RemoveRange(DbContext.PromotionCodes.Where(pc => pc.PromotionId == promotionId));
        }

        public int CountNumberOfOrderLevelPromotionsUsed(int promotionId)
        {
            // The ids are cast to long so that Contains matches the type of the order's
            // PromotionCodeId. This query stays deferred and is composed into each Count below as
            // a subquery.
            var promotionCodeQuery = DbContext.PromotionCodes.Where(pc => pc.PromotionId == promotionId).Select(pc => (long)pc.Id);

            int countUsedOrderPromotionCode = DbContext.Orders
                   .Count(o => promotionCodeQuery.Contains(o.PromotionCodeId.Value));

            int countUsedLocalOrderPromotionCode = DbContext.LocalOrders
                .Count(o => promotionCodeQuery.Contains(o.PromotionCodeId.Value));

            // For example, 3 regular orders and 2 local orders using codes of this promotion give
            // 5.
            return countUsedOrderPromotionCode + countUsedLocalOrderPromotionCode;
        }

        public IDictionary<int, int> CountUsedPromotionCodesOfPromotions(IList<int> promotionIds)
        {
            // Codes are joined to tickets by their code text, not by id, and each ticket is then
            // joined to its order. A use is counted only when both the ticket and the order are
            // not cancelled. Promotions with no such tickets get no key.
            var ticketQueryForSum = DbContext.PromotionCodes
                .Join(DbContext.Tickets,
                        pc => pc.Code,
                        t => t.PromotionCodeCode,
                        (pc, t) => new { PromotionCode = pc, Ticket = t }
                )
                .Join(DbContext.Orders,
                    x => x.Ticket.OrderId,
                    o => o.Id,
                    (x, o) => new { x.PromotionCode, x.Ticket, Order = o }
                )
                .Where(x => promotionIds.Contains(x.PromotionCode.PromotionId)
                    && x.Ticket.IsCancelled == false
                    && x.Order.IsCancelled == false)
                .Select(x => x.PromotionCode.PromotionId)
                .GroupBy(x => x)
                .Select(gby => new { PromotionId = gby.Key, CountUsedPromotionCodes = gby.Count() })
                .ToDictionary(x => x.PromotionId, x => x.CountUsedPromotionCodes);

            var localTicketQueryForSum = DbContext.PromotionCodes
                .Join(DbContext.LocalTickets,
                        pc => pc.Code,
                        t => t.PromotionCodeCode,
                        (pc, lt) => new { PromotionCode = pc, LocalTicket = lt }
                )
                .Join(DbContext.LocalOrders,
                    x => x.LocalTicket.OrderId,
                    o => o.Id,
                    (x, o) => new { x.PromotionCode, x.LocalTicket, Order = o }
                )
                .Where(x => promotionIds.Contains(x.PromotionCode.PromotionId)
                    && x.LocalTicket.IsCancelled == false
                    && (x.LocalTicket.HasToBeSynchronized == true || x.Order.IsCancelled == false))
                .Select(x => x.PromotionCode.PromotionId)
                .GroupBy(x => x)
                .Select(gby => new { PromotionId = gby.Key, CountUsedPromotionCodes = gby.Count() })
                .ToDictionary(x => x.PromotionId, x => x.CountUsedPromotionCodes);

            if (localTicketQueryForSum == null)
            {
                return ticketQueryForSum;
            }

            if (ticketQueryForSum == null)
            {
                ticketQueryForSum = new Dictionary<int, int>();
            }

            // Merges the local counts into the regular ones. For example, {7: 4} and {7: 1, 9: 2}
            // give {7: 5, 9: 2}.
            foreach (var item in localTicketQueryForSum)
            {
                if (ticketQueryForSum.ContainsKey(item.Key))
                {
                    ticketQueryForSum[item.Key] += item.Value;
                }
                else
                {
                    ticketQueryForSum.Add(item.Key, item.Value);
                }
            }

            return ticketQueryForSum;
        }

        public IList<string> GetUnusedPromotionCode(int numberOfPromotionCodes, int length = 10)
        {
            var numberOfPromotionCodesToReturn = numberOfPromotionCodes;
            // Has 32 symbols, with no I, O, 0 or 1.
            var codeSymbols = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var codes = new List<string>();

            // A request of zero or fewer codes skips the loop and returns an empty list.
            while (numberOfPromotionCodesToReturn > 0)
            {
                var randomCodes = new HashSet<string>();

                // Each round tries to make only as many codes as are still missing. Duplicates
                // inside a round collapse in the HashSet, so a round can yield fewer codes than it
                // tried to make.
                for (var i = 0; i < numberOfPromotionCodesToReturn; i++)
                {
                    // Each of the length positions picks a symbol uniformly with the cryptographic
                    // RandomNumberGenerator.
                    var rndString = new string(Enumerable.Repeat(codeSymbols, length).Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
                    if (!randomCodes.Contains(rndString))
                    {
                        randomCodes.Add(rndString);
                    }
                }

                var existCodes = this.ExistPromotionCodesWithCodes(randomCodes.ToList());

                codes.AddRange(randomCodes.Except(existCodes));

                // For example, if 5 codes are requested and 1 of the 5 generated already exists, 4
                // are kept and the next round tries to make 1.
                numberOfPromotionCodesToReturn = numberOfPromotionCodes - codes.Count;
            }

            return codes;
        }

        public HashSet<string> ExistPromotionCodesWithCodes(IList<string> codes)
        {
            // Both the input and the stored codes are lowercased, so matching ignores case. The
            // returned set holds the codes as they are stored.
            var formattedCodes = codes.Select(c => c.ToLower()).ToList();

            var existCodes = DbContext.PromotionCodes
                .Where(pc => formattedCodes.Contains(pc.Code.ToLower()))
                .Select(pc => pc.Code)
                .Distinct()
                .ToHashSet();

            return existCodes;
        }

        public IDictionary<string, List<PromotionCode>> GetPromotionCodesByCodes(IList<string> promotionCodes, bool includePromotions = false, bool includeUnlockTicketTypes = false)
        {
            var promotionCodesQuery = GetBasePromotionCodes(includePromotions, includeUnlockTicketTypes);
            var formattedCodes = promotionCodes.Select(pc => pc.ToLower());

            // Matching ignores case in the database, but AsEnumerable moves the grouping into
            // memory, so it groups on the stored spelling. Codes that differ only in case become
            // separate keys, and each list holds every row that shares a code.
            return promotionCodesQuery
                .Where(pc => formattedCodes.Contains(pc.Code.ToLower()))
                .AsEnumerable()
                .GroupBy(pc => pc.Code)
                .ToDictionary(gby => gby.Key, gby => gby.ToList());
        }

        public IDictionary<string, PromotionCode> GetPromotionCodes(IList<string> codes)
        {
            // This match is exact, not lowercased. ToDictionary throws if two rows share the same
            // Code.
            return DbContext.PromotionCodes
                .Where(pc => codes.Contains(pc.Code))
                .ToDictionary(pc => pc.Code, pc => pc);
        }

        public PromotionCode GetPromotionCode(string code, int organizerId)
        {
            // Returns null when no code with this text belongs to a promotion of the given
            // organizer.
            return DbContext.PromotionCodes.FirstOrDefault(pc => pc.Code == code
                                                            && pc.Promotion.OrganizerId == organizerId);
        }

        public int CountNotCancelledTicketsOfPromotionCode(string promotionCode, int organizerId, int eventId)
        {
            // Counts by the ticket's stored code text, limited to one event that must belong to
            // the given organizer.
            return DbContext.Tickets.Where(t => t.IsCancelled == false && 
                        t.PromotionCodeCode == promotionCode &&
                        t.TicketType.Event.OrganizerId == organizerId &&
                        t.TicketType.EventId == eventId)
                .Count();
        }

        private IQueryable<PromotionCode> GetBasePromotionCodes(bool includePromotions = false, bool includeUnlockTicketTypes = false)
        {
            var promotionCodeQuery = DbContext.PromotionCodes.AsQueryable();

            // The unlocked ticket types path also loads Promotion itself, so when both flags are
            // true the result is the same as with this flag alone.
            if (includeUnlockTicketTypes)
                promotionCodeQuery = promotionCodeQuery.Include(pc => pc.Promotion.UnlockedTicketTypes);
            else if (includePromotions)
                promotionCodeQuery = promotionCodeQuery.Include(pc => pc.Promotion);

            return promotionCodeQuery;
        }

        /// <summary>
        /// Used by the id and promotion lookups. It offers only the optional Promotion include.
        /// </summary>
        private IQueryable<PromotionCode> GetPromotionCodes(bool includePromotion = false)
        {
            var promotionCodeQuery = DbContext.PromotionCodes.AsQueryable();

            if (includePromotion)
                promotionCodeQuery = promotionCodeQuery.Include(pc => pc.Promotion);

            return promotionCodeQuery;
        }
    }
}
