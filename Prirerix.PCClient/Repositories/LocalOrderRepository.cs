/*
 * Reads and changes locally stored orders through the shared EF Core context from the base
 * repository. Each public query starts from the private GetLocalOrders builder, which adds
 * optional text, ticket-type, station and date filters and eager loads. Callers then add
 * completion and synchronization conditions, ordering and paging before materializing. Insert,
 * update and delete calls hand entities to the base class or the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class LocalOrderRepository :PcClientRepository, ILocalOrderRepository
    {
        public LocalOrderRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }


        /// <summary>
        /// Returns null when no order has that id; the four flags are passed to GetLocalOrders in
        /// the same positional order it declares them.
        /// </summary>
        public LocalOrder GetLocalOrderById(int localOrderId, bool includeTickets = false, bool includeChildrenTickets = false, bool includeTicketTypes = false, bool includeTicketTypeInfos = false)
        {
            return GetLocalOrders(includeTickets, includeTicketTypes, includeTicketTypeInfos, includeChildrenTickets).FirstOrDefault(o => o.Id == localOrderId);


        }

        public void InsertLocalOrder(LocalOrder localOrder)
        {
            Insert(localOrder);
            

        }

        public void UpdateLocalOrder(LocalOrder localOrder)
        {
            Update(localOrder);
        }

        /// <summary>
        /// Only completed orders count, and both dates are inclusive bounds on DateCreated.
        /// </summary>
        public IList<LocalOrder> GetLocalOrdersByDates(DateTime fromDate, DateTime toDate, bool includeTickets = false)
        {
            return GetLocalOrders(includeTickets).Where(o => o.IsCompleted && o.DateCreated >= fromDate && o.DateCreated <= toDate).ToList();
        }

        /// <summary>
        /// Targets unfinished orders other than the current one that were created more than two
        /// minutes ago, with their tickets loaded; RemoveRange only marks them as deleted in the
        /// context, and nothing here saves.
        /// </summary>
        public void DeleteNotCompletedLocalOrders(int currentLocalOrderId)
        {
            var localOrders = DbContext.LocalOrders.Include(lo => lo.LocalTickets)
                .Where(lo => lo.Id != currentLocalOrderId && lo.IsCompleted == false && lo.DateCreated.AddMinutes(2) < DateTime.Now);


            DbContext.LocalOrders.RemoveRange(localOrders);
        }

        /// <summary>
        /// Counts completed orders still flagged for synchronization, with no other filter.
        /// </summary>
        public int CountLocalOrdersToSynchronize()
        {
            return DbContext.LocalOrders.Where(lo => lo.HasToBeSynchronized && lo.IsCompleted == true).AsQueryable().Count();
        }

        /// <summary>
        /// Oldest orders come first so paging walks the backlog in creation order; numberToSkip 0
        /// and numberToTake int.MaxValue act as "no paging" and leave the query unchanged.
        /// </summary>
        public IList<LocalOrder> GetLocalOrdersToSynchronize(bool includeTickets = false, bool includeChildrenTickets = false,int numberToSkip = 0, int numberToTake = int.MaxValue)
        {


            IQueryable<LocalOrder> query = GetLocalOrders(includeTickets, includeChildrenTickets:includeChildrenTickets).Where(lo => lo.HasToBeSynchronized && lo.IsCompleted == true).OrderBy(lo => lo.DateCreated);

            if (numberToSkip != 0)
            {
                query = query.Skip(numberToSkip);
            }

            if (numberToTake != int.MaxValue)
            {
                query = query.Take(numberToTake);
            }
            return query.ToList();
        }

        /// <summary>
        /// Uses the same filters as GetNotSynchronizedLocalOrdersByTicketTypeIds without includes
        /// or paging, so it can give the total for a paged list.
        /// </summary>
        public int CountNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            var localOrders = GetLocalOrders(ticketTypeIds: ticketTypeIds, stationId: stationId, filter: filter, fromDate: fromDate, toDate: toDate);

            return localOrders.Where(lo => lo.HasToBeSynchronized == true && lo.IsCompleted == true).Count();
        }
        public IList<LocalOrder> GetNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTickets = false, int numberToTake = Int32.MaxValue, int numberToSkip = 0)
        {
            var localOrders = GetLocalOrders(includeTickets, ticketTypeIds: ticketTypeIds, stationId: stationId, fromDate: fromDate, toDate: toDate, filter: filter);

            localOrders = localOrders.Where(lo => lo.HasToBeSynchronized == true && lo.IsCompleted == true);

            // Newest orders come first here, unlike GetLocalOrdersToSynchronize; the 0 and
            // Int32.MaxValue defaults again mean no skip and no limit.
            localOrders = localOrders.OrderByDescending(o => o.DateCreated);

            if (numberToSkip != 0)
            {
                localOrders = localOrders.Skip(numberToSkip);
            }

            if (numberToTake != Int32.MaxValue)
            {
                localOrders = localOrders.Take(numberToTake);
            }


            return localOrders.ToList();
        }

        /// <summary>
        /// Builds a deferred query; nothing runs until a caller enumerates, counts or lists it. A
        /// null or empty filter, null ticketTypeIds or stationId and unset dates add no condition.
        /// </summary>
        private IQueryable<LocalOrder> GetLocalOrders(bool includeTickets = false, bool includeTicketTypes = false, bool includeTicketTypeInfos = false, bool includeChildrenTickets = false, IList<int> ticketTypeIds = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, string filter = null)
        {
            var localOrders = DbContext.LocalOrders.AsQueryable();

            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is trimmed and lowercased before it picks a branch. For example
                // "123456789012" (twelve digits) parses as ulong and takes the first branch,
                // "1234" takes the second, and "smith" takes the name branch.
                filter = filter.Trim().ToLower();
                // Long numeric input only matches ticket UniqueKey or DbCode prefixes. An
                // all-digit string too large for ulong fails the parse and falls to the next
                // branch.
                if (ulong.TryParse(filter, out var num) && filter.Length > 11)
                {
                    localOrders = localOrders.Where(lo =>
                        lo.LocalTickets.Any(t =>
                        t.UniqueKey.StartsWith(filter) || t.DbCode.StartsWith(filter)));
                }
                else if (filter.All(char.IsDigit))
                {
                    // Short numeric input also matches the start of the invoice number's text
                    // form.
                    localOrders = localOrders
                        .Where(lo =>
                            lo.LocalTickets.Any(t =>
                            t.UniqueKey.StartsWith(filter) ||
                            t.DbCode.StartsWith(filter)) ||
                            lo.InvoiceNr.ToString().StartsWith(filter));
                }
                else
                {
                    // Any other input is compared against lowercased first and last name prefixes.
                    localOrders = localOrders.Where(lo => lo.FirstName.ToLower().StartsWith(filter) || lo.LastName.ToLower().StartsWith(filter));
                }

            }
            if (ticketTypeIds != null)
            {
                // An order passes if at least one of its tickets has one of the listed types; an
                // empty list matches nothing.
                localOrders = localOrders.Where(lo => lo.LocalTickets.Any(t => ticketTypeIds.Contains(t.TicketTypeId)));
            }

            if (stationId != null)
                localOrders = localOrders.Where(lo => lo.PointOfSaleId == 6561 && lo.Abbreviation == stationId);

            if (fromDate.HasValue)
            {
                // Unset bounds add no condition.
                localOrders = localOrders.Where(o => o.DateCreated >= fromDate);
            }

            if (toDate.HasValue)
            {

                localOrders = localOrders.Where(o => o.DateCreated <= toDate);

            }


            // Loading ticket type infos also loads ticket types, so the second branch runs only
            // when the infos are not requested.
            if (includeTicketTypeInfos)
                localOrders = localOrders
                    .Include(o => o.LocalTickets)
                    .ThenInclude(t => t.TicketType)
                    .ThenInclude(tt => tt.TicketTypeInfos);
            else if (includeTicketTypes)
                localOrders = localOrders
                    .Include(o => o.LocalTickets)
                    .ThenInclude(t => t.TicketType);


            // The children-tickets path already loads LocalTickets, so includeTickets only adds an
            // include when children are not requested.
            if (includeChildrenTickets)
            {

                localOrders = localOrders
                    .Include(o => o.LocalTickets)
                    .ThenInclude(lt => lt.ChildrenTickets);
            }
            else if (includeTickets)
            {
                localOrders = localOrders
                    .Include(o => o.LocalTickets);
            }
            return localOrders;

        }

    }
}
