/*
 * Reads and stages changes to the links between ticket types and points of sale in the context's
 * TicketTypeByPointOfSales set. Lookups and the bulk delete filter on TicketTypeId. Single inserts
 * and updates pass through the base repository's Insert and Update, while the list insert and bulk
 * delete use AddRange and RemoveRange directly. The grouping method turns the links for several
 * ticket types into one map from ticket type id to point-of-sale ids.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class TicketTypeByPointOfSaleRepository : PcClientRepository, ITicketTypeByPointOfSaleRepository
    {
        public TicketTypeByPointOfSaleRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }
        public IList<TicketTypeByPointOfSale> GetTicketTypeByPointOfSales(int ticketTypeId)
        {
            return DbContext.TicketTypeByPointOfSales
                            .Where(ep => ep.TicketTypeId == ticketTypeId)
                            .ToList();
        }
        /// <summary>
        /// AddRange only marks the entities as Added on the context; they reach the database when
        /// SaveChanges runs on that context.
        /// </summary>
        public void InsertTicketTypeByPointOfSales(IList<TicketTypeByPointOfSale> ticketTypeByPointOfSales)
        {
            DbContext.TicketTypeByPointOfSales.AddRange(ticketTypeByPointOfSales);
        }
        public void InsertTicketTypeByPointOfSale(TicketTypeByPointOfSale ticketTypeByPointOfSale)
        {
            Insert(ticketTypeByPointOfSale);
        }

        public void UpdateTicketTypeByPointOfSales(IList<TicketTypeByPointOfSale> ticketTypeByPointOfSales)
        {
            foreach (var ticketTypeByPointOfSale in ticketTypeByPointOfSales)
                UpdateTicketTypeByPointOfSale(ticketTypeByPointOfSale);
        }
        public void UpdateTicketTypeByPointOfSale(TicketTypeByPointOfSale ticketTypeByPointOfSale)
        {
            Update(ticketTypeByPointOfSale);
        }

        public void DeleteTicketTypeByPointOfSales(int ticketTypeId)
        {
            // The filtered query runs to load every link of the ticket type, and each one is
            // marked Deleted; an id with no links removes nothing.
            DbContext.TicketTypeByPointOfSales.RemoveRange(DbContext.TicketTypeByPointOfSales
                                                             .Where(ep => ep.TicketTypeId == ticketTypeId));
        }


        /// <summary>
        /// Example: links (1,10), (1,11) and (2,10) give {1: [10, 11], 2: [10]}; requested ids with
        /// no links get no key.
        /// </summary>
        public IDictionary<int, List<int>> GetTicketTypePointOfSaleIdsByTicketTypeIds(IList<int> ticketTypeIds)
        {
            var ticketTypePos = DbContext.TicketTypeByPointOfSales.Where(tp => ticketTypeIds.Contains(tp.TicketTypeId)).ToList();
            var dict = new Dictionary<int, List<int>>();
            foreach (var rp in ticketTypePos)
            {
                if (dict.ContainsKey(rp.TicketTypeId))
                {
                    dict[rp.TicketTypeId].Add(rp.PointOfSaleId);
                }
                else
                {
                    dict.Add(rp.TicketTypeId, new List<int> { rp.PointOfSaleId });
                }
            }
            return dict;
        }
    }
}
