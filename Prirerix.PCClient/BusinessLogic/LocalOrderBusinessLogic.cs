/*
 * Runs each step of a point-of-sale order in one of two modes, chosen by whether the local order
 * carries an OrderId. With one, a step calls the service synchronously through
 * Task.Run(...).Result and copies the returned shop basket order back with SaveShopBasketOrder.
 * Without a connection, the add, remove, payment, confirm and promotion steps then return
 * unchanged. Without an OrderId, tickets are built from local ticket types, priced by
 * PriceLocalTickets, totalled by SetTotals and written by SaveLocalOrder, in that order. Confirmed
 * offline orders get an OrderId only when SyncLocalOrders has them imported.
 */
using Prirerix.Common.ApiModels.Order;
using Prirerix.Common.ApiModels.ShopBasket;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Model.Interfaces.Extensions;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    /// <summary>
    /// Orders sold at this client. An order with an OrderId is kept in step with its shop basket
    /// order on the online service; an order made offline has none, is stored here and uploaded
    /// once completed (HasToBeSynchronized).
    /// </summary>
    public class LocalOrderBusinessLogic : ILocalOrderBusinessLogic
    {
        /// <summary>
        /// Shared client; HasConnectionToApi is checked before each call here, and a missing
        /// connection decides which branch a method takes.
        /// </summary>
        private readonly VellaTro _vellaTro;

        private readonly ILocalOrderRepository _localOrderRepository;
        private readonly ILocalTicketRepository _localTicketRepository;
        private readonly ITicketTypeRepository _ticketTypeRepository;
        private readonly IPromotionCodeRepository _promotionCodeRepository;
        private readonly IPromotionRepository _promotionRepository;
        private readonly IOrderRepository _orderRepository;
        private readonly ITicketRepository _ticketRepository;
        private readonly IOccupancyRepository _occupancyRepository;
        private readonly IPointOfSaleRepository _pointOfSaleRepository;
        private readonly IPosChargeItemRepository _posChargeItemRepository;
        private readonly ICountryVatRateRepository _countryVatRateRepository;
        private readonly IEventCalculationDefinitionRepository _eventCalculationDefinitionRepository;

        public LocalOrderBusinessLogic(VellaTro vellaTro,
                                       ILocalOrderRepository localOrderRepository,
                                       ILocalTicketRepository localTicketRepository,
                                       ITicketTypeRepository ticketTypeRepository,
                                       IPromotionCodeRepository promotionCodeRepository,
                                       IPromotionRepository promotionRepository,
                                       IOrderRepository orderRepository,
                                       ITicketRepository ticketRepository,
                                       IOccupancyRepository occupancyRepository,
                                       IPointOfSaleRepository pointOfSaleRepository,
                                       IPosChargeItemRepository posChargeItemRepository,
                                       ICountryVatRateRepository countryVatRateRepository,
                                       IEventCalculationDefinitionRepository eventCalculationDefinitionRepository)
        {
            _vellaTro = vellaTro;
            _localOrderRepository = localOrderRepository;
            _localTicketRepository = localTicketRepository;
            _ticketTypeRepository = ticketTypeRepository;
            _promotionCodeRepository = promotionCodeRepository;
            _promotionRepository = promotionRepository;
            _orderRepository = orderRepository;
            _ticketRepository = ticketRepository;
            _occupancyRepository = occupancyRepository;
            _pointOfSaleRepository = pointOfSaleRepository;
            _posChargeItemRepository = posChargeItemRepository;
            _countryVatRateRepository = countryVatRateRepository;
            _eventCalculationDefinitionRepository = eventCalculationDefinitionRepository;
        }

        public LocalOrder CreateLocalOrder(int organizerId, int pointOfSaleId, string currency, string stationId, PaymentTypeEnum paymentType)
        {
            // Abbreviation holds the station id and PaymentMethodId the enum's integer value.
            // LocalTickets starts empty, so the add and price methods can work on it directly.
            var localOrder = new LocalOrder
            {
                OrganizerId = organizerId,
                PointOfSaleId = pointOfSaleId,
                Currency = currency,
                Abbreviation = stationId,
                PaymentMethodId = (int)paymentType,
                DateCreated = DateTime.Now,
                DateModified = DateTime.Now,
                LocalTickets = new List<LocalTicket>()
            };

            // Online the sale runs on a shop basket order of the service; when it cannot be
            // created the order stays an offline one.
            if (_vellaTro.HasConnectionToApi)
            {
                // Task.Run moves the async call to the thread pool and .Result blocks this thread
                // until it ends, so the call's continuations never need the blocked caller's
                // thread. A failure comes back wrapped in an AggregateException. Item2 holds the
                // created order.
                var result = Task.Run(() => _vellaTro.CreateShopBasketOrder(pointOfSaleId, currency: currency, abbreviation: stationId, paymentType: paymentType)).Result;
                // With Item2 null no OrderId is set, so every later call on this order follows the
                // offline branches.
                if (result.Item2 != null)
                    MapShopBasketOrder(localOrder, result.Item2);
            }

            // Inserted in both modes, so the local order has its own Id before any LocalTicket
            // refers to it through OrderId.
            _localOrderRepository.InsertLocalOrder(localOrder);
            _localOrderRepository.Commit();
            return localOrder;
        }

        public bool IsExistShopBasketOrder(int shopBasketOrderId)
        {
            // Without a connection the answer is false, the same as for an order the service does
            // not know.
            if (!_vellaTro.HasConnectionToApi)
                return false;

            return Task.Run(() => _vellaTro.GetShopBasketOrder(shopBasketOrderId)).Result != null;
        }

        public void CheckOrderConfirmStatus(LocalOrder localOrder)
        {
            // Offline orders, and online orders without a connection, are left as stored.
            if (!localOrder.OrderId.HasValue || !_vellaTro.HasConnectionToApi)
                return;

            // A returned order overwrites the local state, including IsCompleted and IsPaid, and
            // brings the local tickets in line with the service's.
            var shopBasketOrder = Task.Run(() => _vellaTro.GetShopBasketOrder(localOrder.OrderId.Value)).Result;
            if (shopBasketOrder != null)
                SaveShopBasketOrder(localOrder, shopBasketOrder);
        }

        /// <summary>
        /// Each tuple is read as: Item1 ticket type id, Item2 zone id, Item3 seat id, Item4
        /// quantity, Item5 promotion code, Item6 and Item7 the entry time-of-day bounds.
        /// </summary>
        public void AddTicketsToLocalOrder(LocalOrder localOrder, List<Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>> ticketsToAdd)
        {
            if (localOrder.OrderId.HasValue)
            {
                // Without a connection an online order takes no tickets at all, and the caller is
                // not told.
                if (!_vellaTro.HasConnectionToApi)
                    return;

                // The promotion code is not sent per ticket: the service prices the tickets with
                // the code applied to the order. Time slots are on the event's date.
                var ticketTypesToAdd = _ticketTypeRepository.GetTicketTypesByIds(ticketsToAdd.Select(t => t.Item1).Distinct().ToList());
                // The indexer needs every ticket type that has a time slot to be stored locally.
                // Example: an event starting at 19:00 with Item6 of 18:30 gives 18:30 on the
                // event's start day.
                var request = new AddTicketsToOrderApiModel
                {
                    TicketsToAdd = ticketsToAdd.Select(t => new TicketToAddToShopBasketOrderApiModel
                    {
                        TicketTypeId = t.Item1,
                        ZoneId = t.Item2,
                        SeatId = t.Item3,
                        Quantity = t.Item4,
                        TimOfEntryFrom = t.Item6.HasValue ? ticketTypesToAdd[t.Item1].Event.Start.Date.Add(t.Item6.Value) : null,
                        TimOfEntryTo = t.Item7.HasValue ? ticketTypesToAdd[t.Item1].Event.Start.Date.Add(t.Item7.Value) : null
                    }).ToList()
                };
                // The service's answer replaces the local ticket list; nothing is added locally in
                // this branch.
                var shopBasketOrder = Task.Run(() => _vellaTro.AddTicketsToOrder(localOrder.OrderId.Value, request)).Result;
                if (shopBasketOrder != null)
                    SaveShopBasketOrder(localOrder, shopBasketOrder);
                return;
            }

            // Offline the tickets are priced from the stored master data (PriceLocalTickets); a
            // seat cannot be held without the service.
            var ticketTypes = _ticketTypeRepository.GetTicketTypesByIds(ticketsToAdd.Select(t => t.Item1).Distinct().ToList());
            var newLocalTickets = new List<LocalTicket>();
            foreach (var ticketToAdd in ticketsToAdd)
            {
                // Ticket types missing from the local store are skipped without notice, so fewer
                // tickets than requested can be added.
                if (!ticketTypes.TryGetValue(ticketToAdd.Item1, out var ticketType))
                    continue;

                // One LocalTicket per unit: a quantity of 3 gives three tickets, and a quantity of
                // 0 or less gives none. Zone and seat ids are not used offline.
                for (var i = 0; i < ticketToAdd.Item4; i++)
                {
                    // The type's price is only a starting value, because PriceLocalTickets below
                    // recalculates each ticket. OriginalPrice falls back to 0 when the type has no
                    // price, and an empty promotion code is stored as null.
                    newLocalTickets.Add(new LocalTicket
                    {
                        OrderId = localOrder.Id,
                        TicketTypeId = ticketType.Id,
                        Price = ticketType.Price,
                        TicketTypePrice = ticketType.Price,
                        OriginalPrice = ticketType.Price ?? 0,
                        OriginalCurrency = ticketType.Currency,
                        TicketVATPercentage = ticketType.VatPercentage,
                        PromotionCodeCode = string.IsNullOrEmpty(ticketToAdd.Item5) ? null : ticketToAdd.Item5,
                        TimeOfEntryFrom = ticketToAdd.Item6,
                        TimeOfEntryTo = ticketToAdd.Item7,
                        BookedDate = DateTime.Now,
                        ModifiedDate = DateTime.Now
                    });
                }
            }

            // A local order loaded without its tickets has a null list.
            localOrder.LocalTickets ??= new List<LocalTicket>();
            foreach (var localTicket in newLocalTickets)
                localOrder.LocalTickets.Add(localTicket);
            // Pricing must come before SetTotals, which only sums prices, and both must come
            // before saving. This run re-prices the existing tickets too, since their count per
            // type may have changed.
            PriceLocalTickets(localOrder);
            SetTotals(localOrder);
            // The new tickets still have Id 0, so SaveLocalOrder inserts them instead of updating
            // them.
            SaveLocalOrder(localOrder, newLocalTickets, null);
        }

        public void DeleteTicketsFromLocalOrder(LocalOrder localOrder, List<int> localTicketIds)
        {
            // Ids not in this order are ignored; with no match the call does nothing in either
            // mode.
            var localTickets = localOrder.LocalTickets?.Where(t => localTicketIds.Contains(t.Id)).ToList() ?? new List<LocalTicket>();
            if (localTickets.Count == 0)
                return;

            if (localOrder.OrderId.HasValue)
            {
                if (!_vellaTro.HasConnectionToApi)
                    return;

                var request = new RemoveTicketsFromOrderApiModel
                {
                    TicketsToRemove = localTickets.Where(t => t.TicketId.HasValue).Select(t => t.TicketId.Value).ToList()
                };
                var shopBasketOrder = Task.Run(() => _vellaTro.RemoveTicketsFromOrder(localOrder.OrderId.Value, request)).Result;
                if (shopBasketOrder != null)
                    SaveShopBasketOrder(localOrder, shopBasketOrder);
                return;
            }

            // Offline the remaining tickets keep their prices; only the totals are summed again.
            foreach (var localTicket in localTickets)
                localOrder.LocalTickets.Remove(localTicket);
            SetTotals(localOrder);
            // The removed tickets are deleted in the same commit as the order update.
            SaveLocalOrder(localOrder, null, localTickets);
        }

        public void SetLocalOrderPaymentMethod(LocalOrder localOrder, PaymentTypeEnum paymentType)
        {
            if (localOrder.OrderId.HasValue)
            {
                if (!_vellaTro.HasConnectionToApi)
                    return;

                var shopBasketOrder = Task.Run(() => _vellaTro.ChangePaymentType(localOrder.OrderId.Value, paymentType)).Result;
                if (shopBasketOrder != null)
                    SaveShopBasketOrder(localOrder, shopBasketOrder);
                return;
            }

            // Offline only the stored method changes; prices and totals are not recalculated.
            localOrder.PaymentMethodId = (int)paymentType;
            SaveLocalOrder(localOrder, null, null);
        }

        public void ConfirmLocalOrder(LocalOrder localOrder)
        {
            if (localOrder.OrderId.HasValue)
            {
                if (!_vellaTro.HasConnectionToApi)
                    return;

                // PaidMoney is what the buyer handed over (cash); it stays as entered here.
                var shopBasketOrder = Task.Run(() => _vellaTro.ConfirmOrder(localOrder.OrderId.Value, localOrder.PaidMoney)).Result;
                if (shopBasketOrder != null)
                {
                    SaveShopBasketOrder(localOrder, shopBasketOrder);
                    // Only a completed order is written as a synced order with its tickets;
                    // otherwise the local order alone records the service's state.
                    if (shopBasketOrder.IsCompleted)
                        SaveOrder(shopBasketOrder);
                }
                return;
            }

            // Completed offline: uploaded later by SyncLocalOrders. A cash sale is paid at once.
            localOrder.IsCompleted = true;
            // IsPaid becomes true only when the stored method is PaymentTypeEnum.POS; any other
            // method leaves it false.
            localOrder.IsPaid = localOrder.PaymentMethodId == (int)PaymentTypeEnum.POS;
            // SyncLocalOrders(int) returns at once for an order without this flag, so this is what
            // makes the order uploadable.
            localOrder.HasToBeSynchronized = true;
            SaveLocalOrder(localOrder, null, null);
        }

        public bool ApplyPromotionCode(LocalOrder localOrder, string code, out IList<int> unlockedTicketTypeIds, out string errorMessage)
        {
            // Both outputs start null. errorMessage is only ever set from the service's answer, so
            // an offline refusal leaves it null.
            unlockedTicketTypeIds = null;
            errorMessage = null;

            if (localOrder.OrderId.HasValue)
            {
                if (!_vellaTro.HasConnectionToApi)
                    return false;

                // Item1 is the service's message and Item2 the updated order; a null order means
                // the code was refused.
                var result = Task.Run(() => _vellaTro.ApplyPromotionToOrder(localOrder.OrderId.Value, code)).Result;
                if (result.Item2 == null)
                {
                    // The service's answer is the message shown to the user.
                    errorMessage = result.Item1;
                    return false;
                }

                unlockedTicketTypeIds = result.Item2.UnlockedTicketTypes;
                SaveShopBasketOrder(localOrder, result.Item2);
                return true;
            }

            // Offline only stored, unused codes of the organizer's promotions are accepted.
            var promotionCode = _promotionCodeRepository.GetPromotionCode(code, localOrder.OrganizerId ?? 0);
            // Looked up under organizer 0 when the order has no organizer. A code already marked
            // used is refused.
            if (promotionCode == null || promotionCode.IsUsed)
                return false;

            var promotion = _promotionRepository.GetPromotionsByIds(new List<int> { promotionCode.PromotionId }, includeUnlockTicketTypes: true).Values.FirstOrDefault();
            // The validity window includes both ends: a promotion starting exactly now is
            // accepted.
            if (promotion == null || promotion.Start > DateTime.Now || promotion.Stop < DateTime.Now)
                return false;

            // A promotion without unlocked ticket types gives an empty list, not null.
            unlockedTicketTypeIds = promotion.UnlockedTicketTypes?.Select(u => u.TicketTypeId).ToList() ?? new List<int>();
            // PriceLocalTickets passes the order-level code to every ticket without a code of its
            // own and keeps it on each ticket it applies to.
            localOrder.PromotionCode = code;
            localOrder.PromotionCodeId = promotionCode.Id;
            PriceLocalTickets(localOrder);
            SetTotals(localOrder);
            SaveLocalOrder(localOrder, null, null);
            return true;
        }

        public bool RemovePromotionCode(LocalOrder localOrder, string code)
        {
            if (localOrder.OrderId.HasValue)
            {
                if (!_vellaTro.HasConnectionToApi)
                    return false;

                // A null answer counts as a refusal, and the local order stays as it was.
                var shopBasketOrder = Task.Run(() => _vellaTro.RemovePromotionCodeFromOrder(localOrder.OrderId.Value, code)).Result;
                if (shopBasketOrder == null)
                    return false;

                SaveShopBasketOrder(localOrder, shopBasketOrder);
                return true;
            }

            // The order-level code is cleared only when it is the one being removed.
            if (localOrder.PromotionCode == code)
            {
                localOrder.PromotionCode = null;
                localOrder.PromotionCodeId = null;
            }
            // Ticket-level copies of the code are cleared too; the call returns true even when
            // neither the order nor any ticket held it.
            foreach (var localTicket in localOrder.LocalTickets?.Where(t => t.PromotionCodeCode == code) ?? Enumerable.Empty<LocalTicket>())
                localTicket.PromotionCodeCode = null;
            PriceLocalTickets(localOrder);
            SetTotals(localOrder);
            SaveLocalOrder(localOrder, null, null);
            return true;
        }

        public async Task UpdateLocalOrderAddress(LocalOrder localOrder)
        {
            // An order not yet on the service takes its address along when it is uploaded.
            if (localOrder.OrderId.HasValue && _vellaTro.HasConnectionToApi)
                await _vellaTro.UpdateBuyerAddress(localOrder.OrderId.Value, localOrder.MapAddressApiModel());

            // Runs after the optional service call, so the address is stored locally even offline
            // or for an order the service does not have.
            _localOrderRepository.ClearTracker();
            _localOrderRepository.UpdateLocalOrder(localOrder);
            _localOrderRepository.Commit();
        }

        public LocalOrder GetLocalOrderById(int orderId, bool includeLocalTickets = false, bool includeOrderHistories = false, bool includeCashRegisterOperations = false)
        {
            return _localOrderRepository.GetLocalOrderById(orderId, includeLocalTickets);
        }

        public IList<LocalOrder> GetLocalOrdersByDates(DateTime fromDate, DateTime toDate, bool includeTickets = false)
        {
            return _localOrderRepository.GetLocalOrdersByDates(fromDate, toDate, includeTickets);
        }

        public void DeleteNotCompletedLocalOrders(int currentLocalOrderId)
        {
            _localOrderRepository.ClearTracker();
            _localOrderRepository.DeleteNotCompletedLocalOrders(currentLocalOrderId);
            _localOrderRepository.Commit();
        }

        public int CountLocalOrdersToSynchronize()
        {
            return _localOrderRepository.CountLocalOrdersToSynchronize();
        }

        public IList<LocalOrder> GetLocalOrdersToSynchronize(int numberToSkip, int numberToTake)
        {
            return _localOrderRepository.GetLocalOrdersToSynchronize(numberToSkip: numberToSkip, numberToTake: numberToTake);
        }

        public async Task SyncLocalOrders(int localOrderId)
        {
            // Loaded with its tickets and their child tickets, so MapLocalOrder can put them all
            // into the import.
            var localOrder = _localOrderRepository.GetLocalOrderById(localOrderId, includeTickets: true, includeChildrenTickets: true);
            // A missing or already synced order is skipped, so calling again after a successful
            // import does nothing.
            if (localOrder == null || !localOrder.HasToBeSynchronized)
                return;

            var importOrderApiModel = new ImportOrderApiModel();
            importOrderApiModel.MapLocalOrder(localOrder);

            // 0 means the upload failed; the order stays flagged for the next run.
            var orderId = await _vellaTro.ImportOrder(importOrderApiModel);
            if (orderId == 0)
                return;

            // With OrderId set, every later call on this order takes the online branches of this
            // class.
            localOrder.OrderId = orderId;
            localOrder.HasToBeSynchronized = false;
            localOrder.LastTimeSynchronized = DateTime.Now;
            _localOrderRepository.ClearTracker();
            _localOrderRepository.UpdateLocalOrder(localOrder);
            _localOrderRepository.Commit();
        }

        /// <summary>
        /// Uploads every offline sale waiting at the start. An upload takes its sale out of the
        /// query, so the waiting sales are read once, before the first upload.
        /// </summary>
        public async Task SyncLocalOrders()
        {
            foreach (var localOrder in GetLocalOrdersToSynchronize(0, int.MaxValue))
                await SyncLocalOrders(localOrder.Id);
        }

        public int CountNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
            string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            return _localOrderRepository.CountNotSynchronizedLocalOrdersByTicketTypeIds(ticketTypeIds, filter, stationId, fromDate, toDate);
        }

        /// <summary>
        /// The repository always gives the newest orders first.
        /// </summary>
        public IList<LocalOrder> GetNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filterBy = null,
            string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool isOrderByDesc = true,
            bool includeLocalTickets = false, int numberOfRowsToTake = int.MaxValue, int numberToSkip = 0)
        {
            return _localOrderRepository.GetNotSynchronizedLocalOrdersByTicketTypeIds(ticketTypeIds, filterBy, stationId, fromDate, toDate, includeLocalTickets, numberOfRowsToTake, numberToSkip);
        }

        private static void SetTotals(LocalOrder localOrder)
        {
            // Cancelled tickets are left out of every sum.
            var localTickets = localOrder.LocalTickets.Where(t => !t.IsCancelled).ToList();
            // A missing amount counts as 0. Example: prices 20, 30 and a cancelled 10 give
            // TotalPrice 50, and Total is set to the same 50.
            localOrder.TotalPrice = localTickets.Sum(t => t.Price ?? 0);
            localOrder.Total = localOrder.TotalPrice;
            localOrder.VatOfAllTickets = localTickets.Sum(t => t.Vat ?? 0);
            localOrder.TotalPosCharge = localTickets.Sum(t => t.PosCharge ?? 0);
            localOrder.TotalPosChargeVat = localTickets.Sum(t => t.PosChargeVat ?? 0);
        }

        /// <summary>
        /// Prices the offline order's tickets as the service prices a shop basket: the ticket's or
        /// the order's promotion code where it applies, VAT, the point of sale's charge items and the
        /// event's overhead, from the synced VAT rates, charge items and calculation definitions.
        /// </summary>
        private void PriceLocalTickets(LocalOrder localOrder)
        {
            // Cancelled tickets are neither priced nor counted.
            var localTickets = localOrder.LocalTickets.Where(t => !t.IsCancelled).ToList();
            var ticketTypes = _ticketTypeRepository.GetTicketTypesByIds(localTickets.Select(t => t.TicketTypeId).Distinct().ToList());
            var pointOfSale = _pointOfSaleRepository.GetPointOfSaleById(localOrder.PointOfSaleId);
            // A point of sale that is missing or has no charge group gives no charge items.
            var posChargeItems = pointOfSale?.PosChargeGroupId == null ? new List<IPosChargeItem>() : _posChargeItemRepository.GetPosChargeItemsByPosChargeGroupId(pointOfSale.PosChargeGroupId.Value);
            // The order is passed to CalculateTicketPrice for each ticket, so its order discount
            // is reset before the first one.
            localOrder.DiscountOrderPromotion = 0;
            foreach (var localTicket in localTickets)
            {
                if (!ticketTypes.TryGetValue(localTicket.TicketTypeId, out var ticketType))
                    continue;

                var theEvent = ticketType.Event;
                // A ticket's own code wins over the order's.
                var code = localTicket.PromotionCodeCode ?? localOrder.PromotionCode;
                // The code is looked up for the event's organizer, not for the order's.
                var promotionCode = string.IsNullOrEmpty(code) ? null : _promotionCodeRepository.GetPromotionCode(code, theEvent.OrganizerId);
                var promotion = promotionCode == null ? null : _promotionRepository.GetPromotionsByIds(new List<int> { promotionCode.PromotionId }, includeUnlockTicketTypes: true, includePromotionTicketTypes: true).Values.FirstOrDefault();
                // A promotion that does not apply to this organizer, event and ticket type is
                // dropped, so the ticket is priced without it.
                if (promotion != null && !promotion.IsPromoApplicable(theEvent.OrganizerId, new HashSet<int>(), theEvent.Id, ticketType.Id,
                        promotion.PromotionTicketTypes?.Select(p => p.TicketTypeId).ToHashSet() ?? new HashSet<int>(), promotion.UnlockedTicketTypes?.Select(u => u.TicketTypeId).ToHashSet() ?? new HashSet<int>()))
                    promotion = null;
                // This copies an applicable order code onto the ticket and erases a ticket code
                // that no longer applies.
                localTicket.PromotionCodeCode = promotion == null ? null : code;

                // An event without a country is looked up as country 0, and the rate valid now is
                // passed in both VAT positions below.
                var countryVatRate = _countryVatRateRepository.GetCountryVatRate(theEvent.CountryId ?? 0, DateTime.Now);
                // The definition is looked up by event id in the order's currency; when none
                // exists, TryGetValue leaves it null and the ticket is priced without one.
                _eventCalculationDefinitionRepository.GetEventCalculationsByEvent(new Dictionary<int, int> { { theEvent.Id, theEvent.OrganizerId } }, theEvent.TenantId ?? 0, localOrder.Currency)
                    .TryGetValue(theEvent.Id, out var eventCalculationDefinition);
                // The last argument counts all non-cancelled tickets of the same type in the
                // order: with three tickets of type 5, each of them is priced with a count of 3.
                localTicket.CalculateTicketPrice(localOrder, ticketType, theEvent, promotion, null, null, posChargeItems, eventCalculationDefinition, 1, countryVatRate, countryVatRate,
                    new List<ITicketTypePriceOverride>(), localTickets.Count(t => t.TicketTypeId == ticketType.Id));
            }
        }

        /// <summary>
        /// Stores the confirmed shop basket order and its tickets as the order and ticket sync store
        /// them, so that the sale's tickets can be checked in and scanned at once. The buyer is left
        /// to the order sync, which stores it with its address.
        /// </summary>
        private void SaveOrder(ShopBasketOrderApiModel shopBasketOrder)
        {
            _orderRepository.ClearTracker();
            // The order is keyed by the service's order id, so confirming again updates the same
            // row instead of adding a second one.
            var order = _orderRepository.GetOrderById(shopBasketOrder.Id);
            var isNewOrder = order == null;
            order ??= new Order();
            order.MapOrderApiModel(shopBasketOrder);
            order.OrganizerBuyerId = null;
            order.LastTimeSynchronized = DateTime.Now;
            if (isNewOrder)
                _orderRepository.InsertOrder(order);
            else
                _orderRepository.UpdateOrder(order);
            // The order is committed before any of its tickets is written.
            _orderRepository.Commit();

            // Tickets already stored are updated; the rest are inserted.
            var existingTickets = _ticketRepository.GetTicketsByTicketIds(shopBasketOrder.Tickets.Select(t => t.Id).ToList());
            foreach (var shopBasketTicket in shopBasketOrder.Tickets)
            {
                var isNewTicket = !existingTickets.TryGetValue(shopBasketTicket.Id, out var ticket);
                ticket ??= new Ticket();
                ticket.MapShopBasketTicketApiModel(shopBasketTicket);
                ticket.LastTimeSynchronized = DateTime.Now;
                // The data came from the service, so nothing is left to upload for these tickets.
                ticket.HasToBeSynchronized = false;
                // A stub occupancy, dated a week back so that the occupancy sync fills it.
                if (ticket.OccupancyId != null && _occupancyRepository.GetOccupancyById(ticket.OccupancyId.Value) == null)
                    ticket.Occupancy = new Occupancy { Id = ticket.OccupancyId.Value, LastTimeSynchronized = DateTime.Now.AddDays(-7) };
                if (isNewTicket)
                    _ticketRepository.InsertTicket(ticket);
                else
                    _ticketRepository.UpdateTicket(ticket);
                // Each ticket is committed on its own, so a failure partway keeps the tickets
                // written before it.
                _ticketRepository.Commit();
            }
        }

        /// <summary>
        /// Takes over the shop basket order's state and its tickets (matched by TicketId) and
        /// saves the local order.
        /// </summary>
        private void SaveShopBasketOrder(LocalOrder localOrder, ShopBasketOrderApiModel shopBasketOrder)
        {
            // After this call OrderId is set, and the order counts as online.
            MapShopBasketOrder(localOrder, shopBasketOrder);

            localOrder.LocalTickets ??= new List<LocalTicket>();
            // Example: local tickets with TicketId 11 and 12 and service tickets 12 and 13 give 11
            // removed, 12 updated and 13 added. A local ticket without a TicketId is removed as
            // well.
            var removedLocalTickets = localOrder.LocalTickets.Where(lt => shopBasketOrder.Tickets.All(t => t.Id != lt.TicketId)).ToList();
            foreach (var localTicket in removedLocalTickets)
                localOrder.LocalTickets.Remove(localTicket);

            var newLocalTickets = new List<LocalTicket>();
            foreach (var ticket in shopBasketOrder.Tickets)
            {
                var localTicket = localOrder.LocalTickets.FirstOrDefault(lt => lt.TicketId == ticket.Id);
                if (localTicket == null)
                {
                    // OrderId here is the local order's Id, not the service order's.
                    localTicket = new LocalTicket { OrderId = localOrder.Id, TicketId = ticket.Id };
                    newLocalTickets.Add(localTicket);
                    localOrder.LocalTickets.Add(localTicket);
                }
                // Existing and new tickets alike take every mapped field from the service.
                MapShopBasketTicket(localTicket, ticket);
            }

            SaveLocalOrder(localOrder, newLocalTickets, removedLocalTickets);
        }

        private static void MapShopBasketOrder(LocalOrder localOrder, ShopBasketOrderApiModel shopBasketOrder)
        {
            localOrder.OrderId = shopBasketOrder.Id;
            localOrder.InvoiceNr = shopBasketOrder.InvoiceNumber;
            localOrder.UserSession = shopBasketOrder.UserSession;
            localOrder.PaymentMethodId = shopBasketOrder.PaymentMethodId;
            localOrder.DeliveryMethodId = shopBasketOrder.DeliveryMethodId;
            localOrder.TotalPrice = shopBasketOrder.TotalPrice;
            localOrder.Total = shopBasketOrder.Total;
            localOrder.VatOfAllTickets = shopBasketOrder.VatOfAllTickets;
            localOrder.TotalPosCharge = shopBasketOrder.TotalPosCharge;
            localOrder.TotalPosChargeVat = shopBasketOrder.TotalPosChargeVat;
            localOrder.DeliverPaymentFee = shopBasketOrder.DeliverPaymentFee;
            localOrder.DeliverPaymentFeeVat = shopBasketOrder.DeliverPaymentFeeVat;
            localOrder.TotalInsuranceAmount = shopBasketOrder.TotalInsuranceAmount;
            localOrder.ClimatePartnerHandlingCost = shopBasketOrder.ClimatePartnerHandlingCost;
            localOrder.ClimatePartnerAmountWithoutVat = shopBasketOrder.ClimatePartnerAmountWithoutVat;
            localOrder.ClimatePartnerVat = shopBasketOrder.ClimatePartnerVat;
            localOrder.PrirerixClimatePartnerCosts = shopBasketOrder.PrirerixClimatePartnerCosts;
            localOrder.PromotionCode = shopBasketOrder.PromotionCode;
            localOrder.PromotionCodeId = shopBasketOrder.PromotionCodeId;
            localOrder.DiscountOrderPromotion = shopBasketOrder.DiscountOrderPromotion;
            localOrder.VoucherDetailId = shopBasketOrder.VoucherDetailId;
            localOrder.VoucherAmount = shopBasketOrder.VoucherAmount;
            // Completion, cancellation and payment flags follow the service, which is how
            // CheckOrderConfirmStatus picks up changes made there.
            localOrder.IsCompleted = shopBasketOrder.IsCompleted;
            localOrder.IsCancelled = shopBasketOrder.IsCancelled;
            localOrder.IsPaid = shopBasketOrder.IsPaid;
            localOrder.ReferenceNumber = shopBasketOrder.ReferenceNumber;
            localOrder.LastTimeSynchronized = DateTime.Now;
        }

        private static void MapShopBasketTicket(LocalTicket localTicket, ShopBasketTicketApiModel ticket)
        {
            localTicket.TicketTypeId = ticket.TicketTypeId;
            localTicket.UniqueKey = ticket.UniqueKey;
            localTicket.DbCode = ticket.DbCode;
            localTicket.IsCancelled = ticket.IsCancelled;
            localTicket.PromotionCodeCode = ticket.PromotionCode;
            localTicket.GeneratedPromotionCodeCode = ticket.GeneratedPromotionCode;
            localTicket.Price = ticket.Price;
            localTicket.TicketTypePrice = ticket.TicketTypePrice;
            // OriginalPrice takes the service's TicketPrice, while Price and TicketTypePrice come
            // from their own fields.
            localTicket.OriginalPrice = ticket.TicketPrice;
            localTicket.OriginalCurrency = ticket.Currency;
            localTicket.PosCharge = ticket.PosCharge;
            localTicket.PosChargeVat = ticket.PosChargeVat;
            localTicket.Vat = ticket.Vat;
            localTicket.TicketVATPercentage = ticket.TicketVatPercentage;
            localTicket.TimeOfEntryFrom = ticket.TimeOfEntryFrom;
            localTicket.TimeOfEntryTo = ticket.TimeOfEntryTo;
            localTicket.BookedDate = ticket.BookedDate;
            localTicket.ModifiedDate = ticket.ModifiedDate;
        }

        /// <summary>
        /// Writes the order with its added, changed and removed tickets in one commit. The context
        /// tracks nothing by itself, so every change is staged explicitly.
        /// </summary>
        private void SaveLocalOrder(LocalOrder localOrder, IList<LocalTicket> newLocalTickets, IList<LocalTicket> removedLocalTickets)
        {
            _localOrderRepository.ClearTracker();
            // Removals are staged first, then updates of stored tickets, then inserts, and one
            // Commit writes them together with the order.
            if (removedLocalTickets?.Count > 0)
            {
                // Detached from the order and their type, so that removing them attaches neither
                // (tickets added in separate saves hold separate instances of one type).
                foreach (var localTicket in removedLocalTickets)
                {
                    localTicket.LocalOrder = null;
                    localTicket.TicketType = null;
                }
                _localTicketRepository.DeleteLocalTickets(removedLocalTickets);
            }
            // An Id above 0 marks a stored ticket; new ones still have Id 0 and are left to the
            // insert below.
            foreach (var localTicket in localOrder.LocalTickets?.Where(t => t.Id > 0).ToList() ?? new List<LocalTicket>())
                _localTicketRepository.UpdateLocalTicket(localTicket);
            if (newLocalTickets?.Count > 0)
                _localTicketRepository.InsertLocalTickets(newLocalTickets);

            localOrder.DateModified = DateTime.Now;
            _localOrderRepository.UpdateLocalOrder(localOrder);
            _localOrderRepository.Commit();

            // The tickets built here get their type with its names, which the badges printed
            // after the sale show.
            if (!(newLocalTickets?.Count > 0))
                return;
            // Runs after the commit, so the new tickets already have their Ids when their types
            // are attached.
            var ticketTypes = _ticketTypeRepository.GetTicketTypesByIds(newLocalTickets.Select(t => t.TicketTypeId).Distinct().ToList(), true);
            foreach (var localTicket in newLocalTickets)
                localTicket.TicketType = ticketTypes.TryGetValue(localTicket.TicketTypeId, out var ticketType) ? ticketType : null;
        }
    }
}
