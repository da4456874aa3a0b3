/*
 * Declares one asynchronous sync of point-of-sale links for an organizer id.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IOrganizerByPointOfSaleBusinessLogic
{
    Task SyncOrganizerByPointOfSales(int organizerId);
}
