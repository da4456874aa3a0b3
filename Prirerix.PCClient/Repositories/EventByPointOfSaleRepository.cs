/*
 * Maintains rows that link events to points of sale on the shared context. It offers a lookup
 * grouped by event, staged inserts and updates, and a bulk delete of all links for one event.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class EventByPointOfSaleRepository : PcClientRepository, IEventByPointOfSaleRepository
    {
        public EventByPointOfSaleRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }

        public IDictionary<int, List<int>> GetPointOfSaleIdsGroupByEvent(IList<int> eventIds)
        {
            // The event filter runs in the database. AsEnumerable then switches to memory for
            // grouping. For example, rows (1,10), (1,11) and (2,10) with eventIds [1,2,3] give
            // {1:[10,11], 2:[10]}. Event 3 is left out of the dictionary rather than mapped to an
            // empty list.
            return DbContext.EventByPointOfSales.
                Where(ep => eventIds.Contains(ep.EventId)).
                AsEnumerable().
                GroupBy(ep => ep.EventId).
                ToDictionary(ep => ep.Key, ep => ep.Select(epv => epv.PointOfSaleId).ToList());
        }

        public void InsertEventByPointOfSales(IList<EventByPointOfSale> eventByPointOfSales)
        {
            DbContext.EventByPointOfSales.AddRange(eventByPointOfSales);
        }

        public void InsertEventByPointOfSale(EventByPointOfSale eventByPointOfSale)
        {
            Insert(eventByPointOfSale);
        }

        public void UpdateEventByPointOfSales(IList<EventByPointOfSale> eventByPointOfSales)
        {
            foreach (var eventByPointOfSale in eventByPointOfSales)
            {
                UpdateEventByPointOfSale(eventByPointOfSale);
            }
        }

        public void UpdateEventByPointOfSale(EventByPointOfSale eventByPointOfSale)
        {
            Update(eventByPointOfSale);
        }

        public void DeleteEventByPointOfSales(int eventId)
        {
            // RemoveRange marks every link row of the event as deleted on the context. When no row
            // matches, nothing is removed.
            DbContext.EventByPointOfSales.RemoveRange(DbContext.EventByPointOfSales.Where(ep => ep.EventId == eventId));
        }
    }
}
