/*
 * Synchronizes ticket orders between a remote API client and local repositories for orders,
 * tickets, organizers and addresses, and reads order data for the desktop client. Remote calls run
 * through Task.Run and are either awaited or blocked on with Result, and they are made only after
 * the client reports HasConnectionToApi. SyncOrdersOfEvent pulls one page of live orders for an
 * event and, for each one, stores its buyer address, then the buyer organizer, then the order,
 * committing each repository separately. GetOrderById merges the API's order details and tickets
 * into the locally stored order and saves it. The remaining methods pass through to the order
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prirerix.Common.ApiModels.Order;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    /// <summary>
    /// Every write path below commits one repository at a time, so a failure partway through an
    /// order can leave an address or buyer saved without the order that refers to it.
    /// </summary>
    public class OrderBusinessLogic: IOrderBusinessLogic
    {
        /// <summary>
        /// Remote API client; each method here checks HasConnectionToApi on it before making remote
        /// calls.
        /// </summary>
        private readonly VellaTro _vellaTro;
        private readonly IOrderRepository _orderRepository;
        private readonly ITicketRepository _ticketRepository;
        private readonly IOrganizerRepository _organizerRepository;
        private readonly IAddressRepository _addressRepository;
        /// <summary>
        /// Running application, used during order sync to log exceptions for single orders without
        /// stopping the loop.
        /// </summary>
        private App currentApp;
        public OrderBusinessLogic(VellaTro vellaTro,
                                  IOrderRepository orderRepository,
                                  IOrganizerRepository organizerRepository,
                                  ITicketRepository ticketRepository,
                                  IAddressRepository addressRepository)
        {
            _vellaTro = vellaTro;
            _orderRepository = orderRepository;
            _ticketRepository = ticketRepository;
            _organizerRepository = organizerRepository;
            _addressRepository = addressRepository;
            // Casts the shared application object, so the current Application must be this
            // client's App type when the class is constructed.
            currentApp = (App)App.Current;
        }

        #region Get data

        /// <summary>
        /// Asks the API for live orders and blocks until the count returns; when offline it gives
        /// 0, which a caller cannot tell apart from an event with no live orders.
        /// </summary>
        public int CountLiveOrdersOfEvent(int eventId)
        {
            return _vellaTro.HasConnectionToApi
                        ? Task.Run(() =>
                                _vellaTro.CountOrders(eventId: eventId, isLiveOrder: true)).Result
                        : 0;
        }

        /// <summary>
        /// Counts only what is stored locally, unlike CountLiveOrdersOfEvent, which counts on the
        /// API.
        /// </summary>
        public int CountOrdersOfEvent(int eventId)
        {
            return _orderRepository.CountOrdersOfEvent(eventId);
        }

        /// <summary>
        /// Returns false when offline, when the page is empty, when an order older than
        /// minDateToCheck is reached, or when an exception escapes the loop; true means the loop
        /// ran to the end, even if single orders were skipped after a logged failure.
        /// </summary>
        public async Task<bool> SyncOrdersOfEvent(int eventId, int numberToSkip, DateTime? minDateToCheck = null)
        {
            if (!_vellaTro.HasConnectionToApi)
                return false;
            try
            {
                var apiResult = await Task.Run(() =>  _vellaTro.GetOrders(eventId: eventId, isLiveOrder: true, numberToSkip: numberToSkip));
                if (apiResult?.OrderList == null || apiResult.OrderList.Count == 0)
                    return false;

                // Local orders and buyers for the whole page are loaded up front as id-keyed
                // lookups, so the loop needs no per-order query for them.
                var orderIds = apiResult.OrderList.Select(o => o.Id).ToList();
                var localOrders = _orderRepository.GetOrdersByOrderIds(orderIds, false);
                var buyerIds = apiResult.OrderList.Where(o => o.OrganizerBuyerId.HasValue)
                                .Select(o => o.OrganizerBuyerId!.Value).Distinct().ToList();
                var localBuyers = _organizerRepository.GetOrganizersByIds(buyerIds);
                foreach (OrderApiModel orderApiModel in apiResult.OrderList)
                {
                    // The first order modified before the cut-off ends the whole sync; with a
                    // cut-off of 10:00, an order modified at 09:59 returns false and leaves the
                    // rest of the page untouched, while orders already written stay committed.
                    if (minDateToCheck.HasValue && orderApiModel.DateModified < minDateToCheck.Value)
                        return false;

                    // The buyer address is fetched per order with a blocking call; null means none
                    // was returned, and then no address or buyer is written for this order.
                    var buyerAddressApiModel = Task.Run(() => _vellaTro.GetAddressOfOrder(orderApiModel.Id)).Result;
                    if (buyerAddressApiModel != null)
                    {
                        var newAddress = _addressRepository.GetAddressById(buyerAddressApiModel.Id);
                        if (newAddress == null)
                        {
                            newAddress = new Address().MapAddressApiModel(buyerAddressApiModel);
                            newAddress.LastTimeSynchronized = DateTime.Now;
                            newAddress.HasToBeSynchronized = false;
                            try
                            {
                                _addressRepository.InsertAddress(newAddress);
                                _addressRepository.Commit();
                            }
                            catch (Exception ex)
                            {
                                // A failed address write logs and moves to the next order, so
                                // neither the buyer nor the order is written for this one.
                                currentApp.LogUnhandledException(ex, $"Order sync: Insert address(OrderId:{orderApiModel.Id}");
                                continue;
                            }

                        }
                        else
                        {
                            newAddress.MapAddressApiModel(buyerAddressApiModel);
                            newAddress.LastTimeSynchronized = DateTime.Now;
                            newAddress.HasToBeSynchronized = false;
                            try
                            {
                                _addressRepository.UpdateAddress(newAddress);
                                _addressRepository.Commit();
                            }
                            catch (Exception ex)
                            {
                                currentApp.LogUnhandledException(ex, $"Order sync: Update address(OrderId:{orderApiModel.Id}");
                                continue;
                            }
                        }
                        // A buyer is created only when no local organizer exists; adding it to
                        // localBuyers after commit keeps a second order from the same buyer in
                        // this page from inserting it again.
                        if (orderApiModel.OrganizerBuyerId.HasValue && !localBuyers.ContainsKey(orderApiModel.OrganizerBuyerId.Value))
                        {
                            var newBuyer = new Organizer
                            {
                                Id = orderApiModel.OrganizerBuyerId!.Value,
                                AddressId = buyerAddressApiModel.Id,
                                LastTimeSynchronized = DateTime.Now
                            };
                            try
                            {
                                _organizerRepository.InsertOrganizer(newBuyer);
                                _organizerRepository.Commit();
                                localBuyers.Add(newBuyer.Id, newBuyer);
                            }
                            catch (Exception ex)
                            {
                                currentApp.LogUnhandledException(ex, $"Order sync: Insert buyer(OrderId:{orderApiModel.Id}");
                                continue;
                            }
                        }      
                    }


                    // An order found in the preloaded lookup is updated; any other order is
                    // inserted as new.
                    if (localOrders.TryGetValue(orderApiModel.Id, out var localOrder))
                    {
                        localOrder.MapOrderApiModel(orderApiModel);
                        // The Id is set again after mapping so the stored key is always the API
                        // order id.
                        localOrder.Id = orderApiModel.Id;
                        // The buyer link is kept only when an address was returned, because only
                        // then does the step above ensure a local organizer exists for that buyer.
                        if (buyerAddressApiModel == null)
                            localOrder.OrganizerBuyerId = null;
                        try
                        {
                            _orderRepository.UpdateOrder(localOrder);
                            _orderRepository.Commit();
                        }
                        catch (Exception ex)
                        {
                            currentApp.LogUnhandledException(ex, $"Order sync: Update Order(OrderId:{orderApiModel.Id}");
                            continue;
                        }

                    }
                    else
                    {
                        localOrder = new Order();
                        localOrder.MapOrderApiModel(orderApiModel);
                        localOrder.Id = orderApiModel.Id;
                        if (buyerAddressApiModel == null)
                            localOrder.OrganizerBuyerId = null;
                        try
                        {
                            _orderRepository.InsertOrder(localOrder);
                            _orderRepository.Commit();
                        }
                        catch(Exception ex)
                        {
                            currentApp.LogUnhandledException(ex, $"Order sync: Insert Order(OrderId:{orderApiModel.Id}");
                            continue;
                        }
                    }
                }

                
                return true;
            }
            catch (Exception ex)
            {

            }
            return false;
        }
        public Order GetOrderDetailsById(int orderId, bool includeTickets = false, bool includeBuyerAddress = false)
        {
            return _orderRepository.GetOrderById(orderId, includeTickets, includeBuyerAddress);
        }
        /// <summary>
        /// Merges the locally stored order with the API's details. Offline, or when the API returns
        /// nothing, it returns the local order as it is, which is null when this organizer holds no
        /// tickets in it. Otherwise it writes the merged order and its tickets, inserting or
        /// updating it.
        /// </summary>
        public Order GetOrderById(int orderId, int organizerId, LanguageEnum selectedLanguage)
        {

            var localTicketList = _ticketRepository.GetTicketsOfOrganizerByOrderId(orderId, organizerId);
            // The local order is only loaded when this organizer holds tickets in it; otherwise it
            // starts as null and is created from the API result. Its tickets are loaded with it,
            // so the list set below is not lazily loaded a second time on top of itself.
            var localOrder = localTicketList.Any() ? _orderRepository.GetOrderById(orderId, includeTickets: true, includeBuyerAddress: true) : null;
            if (localOrder != null)
                localOrder.Tickets = localTicketList;

            if (!_vellaTro.HasConnectionToApi)
                return localOrder;

            var apiResult = Task.Run(() => {
                return _vellaTro.GetOrderDetailsByOrderId(orderId);
            }).Result;

            if (apiResult == null)
                return localOrder;
            // Recorded before a new order is created, so the final save chooses insert or update
            // correctly.
            var isnewOrder = localOrder == null;
            if (localOrder == null)
                localOrder = new();
            
           
            localOrder.MapOrderDetailsApiModel(apiResult);
            // Starts as an empty organizer and stays so when the order has no buyer id; the check
            // near the end attaches it only if it has a positive Id.
            var localBuyer = new Organizer();
            //get order buyer address
            if (localOrder.OrganizerBuyerId.HasValue)
            {
                
                var orderBuyerAddress = Task.Run(() => {
                    return _vellaTro.GetAddressOfOrder(orderId);
                }).Result;

                var buyerLocalAddress = new Models.Address();
                if (orderBuyerAddress != null)
                {
                    buyerLocalAddress = _addressRepository.GetAddressById(orderBuyerAddress.Id);
                    if (buyerLocalAddress == null)
                    {                        
                        buyerLocalAddress = new Models.Address().MapAddressApiModel(orderBuyerAddress);
                        buyerLocalAddress.LastTimeSynchronized = DateTime.Now;
                        buyerLocalAddress.HasToBeSynchronized = false;
                        _addressRepository.InsertAddress(buyerLocalAddress);
                    }
                    else
                    {
                        buyerLocalAddress.MapAddressApiModel(orderBuyerAddress);
                        buyerLocalAddress.LastTimeSynchronized = DateTime.Now;
                        buyerLocalAddress.HasToBeSynchronized = false;
                        _addressRepository.UpdateAddress(buyerLocalAddress);
                    }
                    // The address is committed on its own before the buyer organizer that refers
                    // to it is inserted.
                    _addressRepository.Commit();
                }
                else
                {
                    //We are not allowed to see the address (PCClient is not buyer of this order)
                    buyerLocalAddress = null;
                }

                // A missing local buyer is created only when an address came back, so when the
                // address is withheld and the buyer is unknown locally, localBuyer stays null and
                // is not attached to the order.
                localBuyer = _organizerRepository.GetOrganizerById(localOrder.OrganizerBuyerId.Value);
                if (localBuyer == null && orderBuyerAddress != null)
                {
                    localBuyer = new Organizer()
                    {
                        Id = localOrder.OrganizerBuyerId.Value,
                        AddressId = orderBuyerAddress.Id,
                        LastTimeSynchronized = DateTime.Now,
                    };
                    _organizerRepository.InsertOrganizer(localBuyer);
                    _organizerRepository.Commit();
                }

                if (buyerLocalAddress != null)
                    localBuyer.Address = buyerLocalAddress;
            }

            //Tickets
            if (localOrder.Tickets == null)
                localOrder.Tickets = new List<Ticket>();

            // Tickets are matched by Id against those loaded with the local order: matches are
            // updated in place, and the others are added with OrderId copied from localOrder.Id at
            // this point.
            foreach (var ticketApiModel in apiResult.Tickets ?? new List<Prirerix.Common.ApiModels.Ticket.TicketApiModel>())
            {
                var localTicket = localOrder.Tickets.FirstOrDefault(t => t.Id == ticketApiModel.Id);
                if (localTicket != null)
                {
                    localTicket.MapTicketApiModel(ticketApiModel);
                    // Updated tickets take the API's modification time as their sync time, with a
                    // fixed fallback when it is missing, while newly added tickets use the current
                    // time.
                    localTicket.LastTimeSynchronized = ticketApiModel.ModifiedDate ?? new DateTime(2020, 1, 1);
                    localTicket.HasToBeSynchronized = false;
                }
                else
                {
                    localTicket = new Ticket()
                    {
                        OrderId = localOrder.Id,
                        LastTimeSynchronized = DateTime.Now
                    };
                    localOrder.Tickets.Add(localTicket.MapTicketApiModel(ticketApiModel));
                }
            }


            localOrder.LastTimeSynchronized = DateTime.Now;
            localOrder.HasToBeSynchronized = false;
            // The buyer object is kept off the order while it is inserted or updated, then put
            // back after Commit.
            localOrder.OrganizerBuyer = null;
            if (isnewOrder)
                _orderRepository.InsertOrder(localOrder);
            else
                _orderRepository.UpdateOrder(localOrder);

            _orderRepository.Commit();

            // The lifted comparison is false when localBuyer is null, so a null or id-less buyer
            // is never attached to the returned order.
            if (localOrder.OrganizerBuyerId.HasValue && localBuyer?.Id > 0)
                localOrder.OrganizerBuyer = localBuyer;

            return localOrder;
        }
        /// <summary>
        /// Local query only; it makes no API call.
        /// </summary>
        public DateTime? GetLastSynchronizedDateOfOrderByEvent(int eventId)
        {
            return _orderRepository.GetLastSynchronizedDateOfOrderByEvent(eventId);
        }
        public IList<int> GetPointOfSaleIdsOfOrders()
        {
            return _orderRepository.GetPointOfSaleIdsOfOrders();
        }
        /// <summary>
        /// Filtering and paging are forwarded unchanged; the defaults of numberToTake =
        /// int.MaxValue and numberToSkip = 0 request every matching order.
        /// </summary>
        public IList<Order> GetOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTickets = false, bool includeOrderAddress = false, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            return _orderRepository.GetOrdersByTicketTypeIds(ticketTypeIds, filter, includePCClientOrdersOnly, stationId, fromDate, toDate, includeTickets, includeOrderAddress, numberToTake, numberToSkip);
        }
        /// <summary>
        /// Takes the same filters as GetOrdersByTicketTypeIds without paging, so it can give the
        /// total for a paged list.
        /// </summary>
        public int CountOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            return _orderRepository.CountOrdersByTicketTypeIds(ticketTypeIds, filter, includePCClientOrdersOnly, stationId, fromDate, toDate);
        }
        public IList<string> GetStationIdsByTicketTypeIds(IList<int> ticketTypeIds)
        {
            return _orderRepository.GetStationIdsByTicketTypeIds(ticketTypeIds);
        }
        #endregion
    }
}
