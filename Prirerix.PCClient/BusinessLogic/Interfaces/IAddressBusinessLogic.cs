/*
 * Contract for changing the address attached to an order and for synchronizing addresses, both
 * asynchronous.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IAddressBusinessLogic
    {
        Task UpdateAddressOfOrder(int orderId, Address address);
        Task SyncAddresses();
    }
}
