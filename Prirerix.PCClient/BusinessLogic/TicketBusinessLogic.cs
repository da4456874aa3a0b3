/*
 * Keeps locally stored tickets in step with the API and answers ticket queries from the local
 * repositories. SyncTicketsOfEvent pulls one page of an event's tickets, skips tickets whose order
 * is not stored locally, and updates or inserts each ticket with its own commit, adding stub
 * occupancies where needed. Address edits made offline are marked with HasToBeSynchronized. They
 * are pushed later, either by SyncTicketAddressesToServer or when a sync reaches that ticket.
 * Several methods block on API calls through Task.Run(...).Result, and failed local writes in the
 * sync paths are logged through the current App rather than thrown.
 */
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TicketBusinessLogic : ITicketBusinessLogic
    {
        readonly VellaTro _vellaTro;
        readonly ITicketRepository _ticketRepository;
        readonly IOrderRepository _orderRepository;
        readonly ITicketTypeRepository _ticketTypeRepository;
        readonly IOrganizerCancelledTicketRepository _organizerCancelledTicketRepository;
        readonly IOccupancyRepository _occupancyRepository;

        App currentApp;
        public TicketBusinessLogic(VellaTro vellaTro,
            ITicketRepository ticketRepository,
            IOrderRepository orderRepository,
            ITicketTypeRepository ticketTypeRepository,
            IOrganizerCancelledTicketRepository organizerCancelledTicketRepository,
            IOccupancyRepository occupancyRepository)
        {
            _vellaTro = vellaTro;
            _ticketRepository = ticketRepository;
            _orderRepository = orderRepository;
            _ticketTypeRepository = ticketTypeRepository;
            _organizerCancelledTicketRepository = organizerCancelledTicketRepository;
            _occupancyRepository = occupancyRepository;

            // The cast requires the running WPF application object to be an App, because the sync
            // paths log their exceptions through it.
            currentApp = (App)System.Windows.Application.Current;
        }

        public int CountLiveTicketsOfEvent(int eventId)
        {
            // Offline, this returns 0, which cannot be told apart from an event that has no
            // tickets.
            if (!_vellaTro.HasConnectionToApi) return 0;

            return Task.Run(() => _vellaTro.CountTickets(eventId: eventId)).Result;
        }
        public int CountTicketsOfEvent(int eventId)
        {
            return _ticketRepository.CountTicketsOfEvent(eventId);
        }

        /// <summary>
        /// Returns false when offline, when the page is empty, or when it reaches an out-of-date
        /// ticket. Returns true after the whole page has been processed.
        /// </summary>
        public async Task<bool> SyncTicketsOfEvent(int eventId, int page = 0, DateTime? minDateToCheck = null)
        {
            if (!_vellaTro.HasConnectionToApi) return false;

            var ticketApiModel = await Task.Run(() => _vellaTro.GetEventTicketList(eventId, page, false));
            if (ticketApiModel == null || ticketApiModel.Tickets?.Count == 0)
                return false;

            var orderIds = ticketApiModel.Tickets.Select(t => t.OrderId).ToList();
            var existingOrders = _orderRepository.GetOrdersByOrderIds(orderIds);

            var ticketIds = ticketApiModel.Tickets.Select(t => t.Id).ToList();
            var existingTickets = _ticketRepository.GetTicketsByTicketIds(ticketIds);

            foreach (var ticket in ticketApiModel.Tickets)
            {
                // Tickets whose order is not stored locally are skipped completely, so no ticket
                // row is ever created without its order.
                if (!existingOrders.ContainsKey(ticket.OrderId))
                    continue;

                // The date check applies only to tickets with a local order, and it abandons the
                // rest of the page. For example, with minDateToCheck at 10:00, the first such
                // ticket modified at 09:30 ends the call with false.
                if (minDateToCheck.HasValue && ticket.ModifiedDate < minDateToCheck)
                    return false;

                int? existingOccupancyId = null;

                if (existingTickets.TryGetValue(ticket.Id, out var existingTicket))
                {
                    existingOccupancyId = existingTicket.OccupancyId;

                    // Do not update directly the Address or CollectionTime if it has been changed offline but not synchronized yet
                    if (existingTicket.HasToBeSynchronized)
                    {
                        var ticketAddress = new TicketAddressApiModel();
                        ticketAddress.MapTicket(existingTicket);
                        await Task.Run(() => _vellaTro.UpdateTicketAddress(existingTicket.Id, ticketAddress));
                    }
                    else
                    {
                        // MapTicketApiModel returns the ticket it was called on, so reassigning
                        // here keeps existingTicket pointing at the same tracked row.
                        existingTicket = existingTicket.MapTicketApiModel(ticket);
                    }

                    // A stub occupancy is created only when the API reports an occupancy id that
                    // differs from the stored one and no row with that id exists yet.
                    if (ticket.OccupancyId != null && existingOccupancyId != ticket.OccupancyId)
                    {
                        if (_occupancyRepository.GetOccupancyById(ticket.OccupancyId.Value) == null)
                        {
                            // The stub carries only its id and a sync time back-dated by seven
                            // days.
                            var newOccupancy = new Occupancy { Id = ticket.OccupancyId.Value, LastTimeSynchronized = DateTime.Now.AddDays(-7) };
                            try
                            {
                                _occupancyRepository.InsertOccupancy(newOccupancy);
                                // The occupancy is committed on its own before the ticket update,
                                // so a failure here is logged and the ticket is still saved.
                                _occupancyRepository.Commit();
                            }
                            catch (Exception ex)
                            {
                                currentApp.LogUnhandledException(ex, $"Ticket sync: Insert Occupancy"
                                    + $"(TicketId:{ticket.Id}");
                            }
                        }
                    }

                    existingTicket.LastTimeSynchronized = DateTime.Now;
                    existingTicket.HasToBeSynchronized = false;
                    try
                    {
                        // Each ticket is committed separately, so one failing row is logged and
                        // the loop carries on with the next ticket.
                        _ticketRepository.UpdateTicket(existingTicket);
                        _ticketRepository.Commit();
                    }
                    catch (Exception ex)
                    {
                        currentApp.LogUnhandledException(ex, $"Ticket sync: Update ticket"
                            + $"(TicketId:{ticket.Id}");
                    }

                    existingOccupancyId = null;
                }
                else
                {
                    existingTicket = new Ticket().MapTicketApiModel(ticket);
                    existingTicket.LastTimeSynchronized = DateTime.Now;
                    existingTicket.HasToBeSynchronized = false;

                    if (ticket.OccupancyId != null && _occupancyRepository.GetOccupancyById(ticket.OccupancyId.Value) == null)
                    {
                        // For a new ticket the stub occupancy is attached through the navigation
                        // property rather than inserted separately, so it is written by the ticket
                        // insert and commit.
                        existingTicket.Occupancy = new Occupancy { Id = ticket.OccupancyId.Value, LastTimeSynchronized = DateTime.Now.AddDays(-7) };
                    }

                    try
                    {
                        _ticketRepository.InsertTicket(existingTicket);
                        _ticketRepository.Commit();
                    }
                    catch (Exception ex)
                    {
                        currentApp.LogUnhandledException(ex, $"Ticket sync: Insert Ticket"
                            + $"(TicketId:{ticket.Id}");
                    }

                }
            }

            return true;
        }

        public IList<Ticket> GetTicketsByEventIds(List<int> eventIds, bool includeCancelledTickets = true)
        {
            // Event ids are first resolved to their ticket types, because the ticket query filters
            // by ticket type id. The remaining filters are left at their defaults.
            var ticketTypeIds = _ticketTypeRepository.GetTicketTypeIdsOfEvent(eventIds);
            return _ticketRepository.GetTicketsByTicketTypeIds(ticketTypeIds, null, false, null, null, null, includeCancelledTickets: includeCancelledTickets);
        }
        public IList<Ticket> GetTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeOrderAddress = false, bool includeScanLogs = false, bool includeCancelledTickets = true, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            return _ticketRepository.GetTicketsByTicketTypeIds(ticketTypeIds, filter, includePCClientOrdersOnly, stationId: stationId, fromDate: fromDate, toDate: toDate, includeTicketTypeInfos, includeOrderAddress, includeScanLogs: includeScanLogs, includeCancelledTickets: includeCancelledTickets, numberToTake: numberToTake, numberToSkip: numberToSkip);
        }

        public bool HasEntered(Ticket ticket)
        {
            if (ticket.ScanLogs != null)
            {
                // Valid, used, not-paid and error scans count as an entry; deleted scan logs are ignored.
                return ticket.ScanLogs.Any(sl => !sl.IsDeleted && (sl.StatusId == (int)ScanStatusEnum.Valid || sl.StatusId == (int)ScanStatusEnum.Used
                    || sl.StatusId == (int)ScanStatusEnum.NotPaid || sl.StatusId == (int)ScanStatusEnum.ErrorOrInvalid));
            }
            // ScanLogs is null unless the ticket was loaded with includeScanLogs, so tickets
            // loaded without it always report not entered.
            return false;
        }

        public int CountTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true)
        {
            return _ticketRepository.CountTicketsByTicketTypeIds(ticketTypeIds, filter, includePCClientOrdersOnly, stationId: stationId, fromDate: fromDate, toDate: toDate, includeCancelledTickets: includeCancelledTickets);
        }

        public async Task UpdateTicketAddress(Ticket ticket)
        {
            // Online, the address is sent first and the flag is cleared only after the call
            // completes. If that call throws, the local save below is skipped as well.
            if (_vellaTro.HasConnectionToApi)
            {
                var ticketAddressApiModel = new TicketAddressApiModel();
                ticketAddressApiModel.MapTicket(ticket);
                await _vellaTro.UpdateTicketAddress(ticket.Id, ticketAddressApiModel);
                ticket.HasToBeSynchronized = false;
            }
            else
            {
                // Offline, the flag marks the ticket for a later push by
                // SyncTicketAddressesToServer or by SyncTicketsOfEvent.
                ticket.HasToBeSynchronized = true;
            }

            // The ticket is saved locally in both branches, so the local copy always holds the
            // latest edit.
            _ticketRepository.UpdateTicket(ticket);
            _ticketRepository.Commit();
        }

        public Ticket GetTicket(int? id = null, string? uniqueKey = null, bool includeOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false, bool includeAddress = false, bool includeScanLogs = false, bool includeSeat = false)
        {
            return _ticketRepository.GetTicket(id, uniqueKey, includeOrder, includeTicketType, includeTicketTypeInfos, includeAddress, includeScanLogs, includeSeat);
        }

        public async Task SyncTicketAddressesToServer(int eventId)
        {
            // There is no connectivity check here. The push relies on the API calls themselves.
            var tickets = _ticketRepository.GetTicketsToBeSychronized(eventId);
            if (tickets != null && tickets.Count > 0)
            {
                var ticketsToUpdate = new List<Ticket>();

                foreach (var ticket in tickets)
                {
                    var ticketAddress = new TicketAddressApiModel();
                    ticketAddress.MapTicket(ticket);
                    await Task.Run(() => _vellaTro.UpdateTicketAddress(ticket.Id, ticketAddress));
                    // The flag is cleared only in memory until the batch save below. If a push
                    // throws partway through the loop, nothing is saved, and the tickets already
                    // sent stay flagged and are sent again next time.
                    ticket.HasToBeSynchronized = false;
                    ticketsToUpdate.Add(ticket);
                }

                if (ticketsToUpdate.Count > 0)
                {
                    try
                    {
                        _ticketRepository.UpdateTickets(ticketsToUpdate);
                        _ticketRepository.Commit();
                    }
                    catch (Exception ex)
                    {
                        currentApp.LogUnhandledException(ex, "SyncTicketAddressesToServer: " +
                            "UpdateTickets");
                    }
                }
            }
        }

        public async Task<byte[]?> GetPdfTicketsOfOrderByOrderId(int orderId, int organizerId)
        {
            // Returns null when offline, so callers must handle a missing document.
            if (!_vellaTro.HasConnectionToApi) return null;
            return await _vellaTro.GetPdfTicketsOfOrderByOrderId(orderId, organizerId);
        }
        public bool CancelTicketByOrganizer(int ticketId, string stationId)
        {
            // Blocks on the server cancellation without checking connectivity. Local state changes
            // only when the server reports success.
            var success = Task.Run(() => _vellaTro.CancelTicketByOrganizer(ticketId, stationId)).Result;
            var ticket = _ticketRepository.GetTicket(ticketId);
            if (success)
            {
                // The cancellation record is written even when the ticket is not stored locally,
                // and it is committed before the ticket itself is flagged.
                var organizerCancelledTicket = new OrganizerCancelledTicket
                {
                    TicketId = ticketId,
                    CancelledDate = DateTime.Now,
                    LastTimeSynchronized = DateTime.Now,
                    HasToBeSynchronized = false
                };

                _organizerCancelledTicketRepository.InsertOrganizerCancelledTicket(organizerCancelledTicket);
                _organizerCancelledTicketRepository.Commit();

                if (ticket != null)
                {
                    ticket.CancelledByOrganizer = true;
                    ticket.OrganizerCancelledDate = DateTime.Now;
                    _ticketRepository.UpdateTicket(ticket);
                    _ticketRepository.Commit();
                }
            }
            return success;
        }

        public DateTime? GetLastSynchronizedDateOfTicketByEvent(int eventId)
        {
            return _ticketRepository.GetLastSynchronizedDateOfTicketByEvent(eventId);
        }
    }
}
