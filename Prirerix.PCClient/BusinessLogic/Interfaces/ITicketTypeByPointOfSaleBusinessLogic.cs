/*
 * Declares a sync for one ticket type and a lookup that maps each ticket type id to a list of
 * point-of-sale ids.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITicketTypeByPointOfSaleBusinessLogic
{
    Task SyncTicketTypeByPointOfSales(int ticketTypeId);

    IDictionary<int, List<int>> GetTicketTypePointOfSaleIdsByTicketTypeIds(IList<int> ticketTypeIds);
}
