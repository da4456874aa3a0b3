using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    /// <summary>
    /// Buyer addresses of orders. Edits made while the service is unreachable are kept locally with
    /// HasToBeSynchronized set, so SyncAddresses can send them later.
    /// </summary>
    public class AddressBusinessLogic : IAddressBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly IAddressRepository _addressRepository;
        private readonly IOrderRepository _orderRepository;

        public AddressBusinessLogic(VellaTro vellaTro, IAddressRepository addressRepository, IOrderRepository orderRepository)
        {
            _vellaTro = vellaTro;
            _addressRepository = addressRepository;
            _orderRepository = orderRepository;
        }

        public async Task UpdateAddressOfOrder(int orderId, Address address)
        {
            if (_vellaTro.HasConnectionToApi)
            {
                await _vellaTro.UpdateBuyerAddress(orderId, address.MapAddressApiModel());
                address.HasToBeSynchronized = false;
                address.LastTimeSynchronized = DateTime.Now;
            }
            else
            {
                address.HasToBeSynchronized = true;
            }

            _addressRepository.UpdateAddress(address);
            _addressRepository.Commit();
        }

        public async Task SyncAddresses()
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            var addresses = _addressRepository.GetAddressesToSynchronize();
            if (addresses.Count == 0)
                return;

            // The server takes a buyer address through its order, so each address is sent with
            // an order whose buyer owns it; an address with no such order stays flagged.
            var orders = _orderRepository.GetOrdersByTicketTypeIds(null, includeOrderAddress: true);
            foreach (var address in addresses)
            {
                var order = orders.FirstOrDefault(o => o.OrganizerBuyer?.AddressId == address.Id);
                if (order == null)
                    continue;

                await _vellaTro.UpdateBuyerAddress(order.Id, address.MapAddressApiModel());
                address.HasToBeSynchronized = false;
                address.LastTimeSynchronized = DateTime.Now;
                _addressRepository.UpdateAddress(address);
            }

            _addressRepository.Commit();
        }
    }
}
