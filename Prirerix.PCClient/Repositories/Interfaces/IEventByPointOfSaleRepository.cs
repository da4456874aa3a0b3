/*
 * Declares links between events and points of sale. It provides a read that groups point-of-sale
 * ids by event id, single and batch insert and update, and a delete that takes only an event id.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IEventByPointOfSaleRepository : IPcClientRepository
{
    IDictionary<int, List<int>> GetPointOfSaleIdsGroupByEvent(IList<int> eventIds);

    void InsertEventByPointOfSales(IList<EventByPointOfSale> eventByPointOfSales);

    void InsertEventByPointOfSale(EventByPointOfSale eventByPointOfSale);

    void UpdateEventByPointOfSales(IList<EventByPointOfSale> eventByPointOfSales);

    void UpdateEventByPointOfSale(EventByPointOfSale eventByPointOfSale);

    void DeleteEventByPointOfSales(int eventId);
}
