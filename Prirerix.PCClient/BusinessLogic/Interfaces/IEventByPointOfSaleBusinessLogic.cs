/*
 * Contract for syncing an event's point-of-sale links and grouping point-of-sale ids by event.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IEventByPointOfSaleBusinessLogic
    {
        Task SyncEventByPointOfSales(int eventId);

        IDictionary<int, List<int>> GetPointOfSaleIdsGroupByEvent(IList<int> eventIds);
    }
}
