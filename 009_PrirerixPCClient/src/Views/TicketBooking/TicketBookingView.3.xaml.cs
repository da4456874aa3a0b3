using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.TicketBooking
{
    public partial class TicketBookingView : UserControl
    {
        #region Private methods

        private void UpdateSeatStatuses()
        {
            if (_isSeatStatusSyncing)
            {
                return;
            }
            if (_ticketBookingViewModel.Seatmap?.SelectedZone?.Seats == null || _ticketBookingViewModel.SelectedEvent == null)
                return;

            // This flag blocks re-entry while statuses are rewritten. AddTicketToOrder also sets
            // it, so the seat map is not refreshed while an occupied seat is being locked.
            _isSeatStatusSyncing = true;

            // Get current seat occupancies from the API
            var seatOccupancies = _seatOccupancyBusinessLogic.GetSeatOccupanciesOfEvent(_ticketBookingViewModel.SelectedEvent.Id);
            int forceEmptySeats = _ticketBookingViewModel.SelectedEvent.ForceEmptySeats;
            string? userSession = _localOrder?.UserSession;
            string statusHeaderText = _resourceManager.GetString("Status");

            var seats = _ticketBookingViewModel.Seatmap.SelectedZone.Seats;
            var seatIdsForceEmptySeats = new HashSet<int>();
            foreach (var seat in seats)
            {

                if (seatOccupancies.TryGetValue(seat.Id, out var occupancy) && occupancy != null)
                {
                    seat.SeatStatus = (int)occupancy.SeatStatus;
                    seat.StatusColor = GetSeatStatusColor(occupancy.SeatStatus);
                    // Only Available and OrganizerReserved seats can be booked. Every other
                    // status, including unknown ones, is treated as unavailable.
                    seat.IsBookable = occupancy.SeatStatus == SeatStatusEnum.Available || occupancy.SeatStatus == SeatStatusEnum.OrganizerReserved;
                    seat.UserSession = occupancy.UserSession;

                    // Update tooltip
                    string statusTextPrev = seat.TooltipText.Substring(seat.TooltipText.IndexOf(statusHeaderText + ": "));
                    seat.TooltipText = seat.TooltipText.Replace(statusTextPrev, statusHeaderText + ": " + GetSeatStatusText(occupancy.SeatStatus));

                    if (!seat.IsBookable)
                    {
                        seat.SeatColor = _unavailableSeatColor;
                    }
                    //If the local order is already set in application, set seats as selected
                    if (_ticketSeats != null && _ticketSeats.Count > 0)
                    {
                        // Seats already in the local order are matched by (zone, seat) and drawn
                        // in the selected colour, which overrides the unavailable colour set
                        // above.
                        var isSeatUsed = _ticketSeats.Values.Contains(new Tuple<int, int?>(_ticketBookingViewModel.Seatmap.SelectedZone.Id, seat.Id));
                        if (isSeatUsed)
                        {
                            seat.SeatColor = _selectedSeatColor;
                            seat.StatusColor = _selectedSeatColor;
                        }
                    }
                    if (forceEmptySeats != 0 && !seat.IsBookable)
                    {
                        // A seat counts as the user's own only when a session exists and matches.
                        // A null or empty session never matches, so its seats still force gaps
                        // around them.
                        var isUsersSeat = String.IsNullOrEmpty(userSession) ? false : seat.UserSession == userSession;
                        if (!isUsersSeat)
                        {
                            // A non-bookable seat held by another session blocks every seat in the
                            // same row within ForceEmptySeats positions on either side. With
                            // ForceEmptySeats = 2 and the occupied seat at position 10, seats at
                            // positions 8, 9, 11 and 12 are collected. The seat itself is excluded
                            // by Id.
                            var collSeats = seats.Where(s => s.Id != seat.Id && s.RowId == seat.RowId && s.SeatPos >= seat.SeatPos - forceEmptySeats && s.SeatPos <= (seat.SeatPos + forceEmptySeats)).Select(s => s.Id).ToList();
                            collSeats.ForEach(id => seatIdsForceEmptySeats.Add(id));
                        }
                    }
                }
            }

            // Gap seats are marked in a second pass, after every occupancy has been applied.
            // Marking them inside the first loop would let a later seat's occupancy overwrite the
            // Reserved status. This pass runs last, so a gap seat always ends up Reserved even
            // when the API reports it as available.
            if (seatIdsForceEmptySeats.Any())
            {
                // Set the seats to reserved
                var statusEnum = SeatStatusEnum.Reserved;
                foreach (var seat in seats)
                {
                    if (seatIdsForceEmptySeats.Contains(seat.Id))
                    {
                        seat.SeatStatus = (int)statusEnum;
                        seat.StatusColor = GetSeatStatusColor(statusEnum);
                        seat.IsBookable = false;
                        string statusTextPrev = seat.TooltipText.Substring(seat.TooltipText.IndexOf(statusHeaderText + ": "));
                        seat.TooltipText = seat.TooltipText.Replace(statusTextPrev, statusHeaderText + ": " + GetSeatStatusText(statusEnum));
                    }
                }
            }

            // The flag is only reset on the normal path. If anything above throws, it stays set
            // and later calls return at once.
            _isSeatStatusSyncing = false;
        }

        private string GetSeatStatusText(SeatStatusEnum setStatusEnum)
        {
            string seatStatusText;
            switch (setStatusEnum)
            {
                //Seat status available
                case SeatStatusEnum.Available:
                    seatStatusText = _resourceManager.GetString("Available");
                    break;

                //Seat status sold
                case SeatStatusEnum.Sold:
                    seatStatusText = _resourceManager.GetString("Sold");
                    break;

                //Seat status reserved
                case SeatStatusEnum.Reserved:
                    seatStatusText = _resourceManager.GetString("Reserved");
                    break;

                //Seat status as table
                case SeatStatusEnum.Table:
                    seatStatusText = _resourceManager.GetString("Table");
                    break;

                //Seat status organizer reserved
                case SeatStatusEnum.OrganizerReserved:
                    seatStatusText = _resourceManager.GetString("OrganizerReserved");
                    break;

                //Default
                default:
                    // Unknown statuses give a single space rather than an empty string.
                    seatStatusText = " ";
                    break;
            }
            return seatStatusText;
        }

        private SolidColorBrush GetSeatStatusColor(SeatStatusEnum setStatusEnum)
        {
            SolidColorBrush statusColorValue;
            switch (setStatusEnum)
            {
                //Seat status available
                case SeatStatusEnum.Available:
                    statusColorValue = _availableSeatColor;
                    break;

                //Seat status sold
                case SeatStatusEnum.Sold:
                    statusColorValue = _unavailableSeatColor;
                    break;

                //Seat status reserved
                case SeatStatusEnum.Reserved:
                    statusColorValue = _unavailableSeatColor;
                    break;

                //Seat status as table
                case SeatStatusEnum.Table:
                    statusColorValue = _tableSeatColor;
                    break;

                //Seat status organizer reserved
                case SeatStatusEnum.OrganizerReserved:
                    statusColorValue = _reservedOrganizerSeatColor;
                    break;

                //Default
                default:
                    // Unknown statuses are drawn in the unavailable colour, which matches
                    // IsBookable being false for them.
                    statusColorValue = _unavailableSeatColor;
                    break;
            }
            return statusColorValue;
        }

        /// <summary>
        /// Adds the ticket to order.
        /// </summary>
        /// <param name="selectedTicketTypeId">The selected ticket type identifier.</param>
        /// <param name="zoneId">An optional zone identifier for ticket types that represent seats.</param>
        /// <param name="seatId">An optional seat identifier that represents a seat.</param>
        /// <param name="quantity">An optional quantity of tickets if available. Default: 1</param>
        private async Task AddTicketToOrder(int selectedTicketTypeId, int? zoneId = null, int? seatId = null, int quantity = 1)
        {
            if (selectedTicketTypeId <= 0)
            {
                return;
            }

            _localOrder = CheckAndCreateShopBasketOrder();

            List<LocalTicket>? localTickets = await _localOrderBusinessLogic.AddLocalTicketOrderToSaleAsync(selectedTicketTypeId, zoneId, seatId, quantity);

            //Seat is occupied
            Tuple<int?, int?> seat = new Tuple<int?, int?>(zoneId, seatId);
            // Getting back more tickets than were requested means the seat was already occupied.
            // The seat is then reserved for the organizer and locked before the order is shown.
            if (localTickets != null && localTickets.Count() > quantity)
            {
                //Lock seat
                _isSeatStatusSyncing = true;
                try
                {
                    bool isSeatLocked = await _seatOccupancyBusinessLogic.SetReservedAsOrganizerSeatOccupanciesByEventId(_ticketBookingViewModel.SelectedEvent!.Id, seat);
                    if (isSeatLocked)
                    {
                        // Zone and seat are dereferenced without a null check, so this path needs
                        // both zoneId and seatId.
                        LockSeat(seat.Item1!.Value, seat.Item2!.Value);
                        _msgBox.ShowDialog(_resourceManager.GetString("OccupiedSeatAddedSuccess"));
                    }
                    else
                    {
                        _msgBox.ShowDialog(_resourceManager.GetString("CouldNotLockOccupiedSeat"));
                        // The call passes an empty list: no seat releases run, but every local
                        // ticket of the order is still handed to the delete call.
                        await DeleteTicketFromOrder(new List<TicketViewModel>());
                        return;
                    }
                }
                finally
                {
                    _isSeatStatusSyncing = false;
                }
            }

            if (localTickets != null && localTickets.Any() && _localOrderBusinessLogic.Validate(localTickets!))
            {
                SetTicketsSeatDetails();
                MapLocalOrderToOrderViewModel();
            }
            else
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CouldNotCreatePurchasedTicket"));
            }
        }

        /// <summary>
        /// Sets the ticket seat ticket types.
        /// </summary>
        private void SetTicketsSeatDetails()
        {
            foreach (Prirerix.PCClient.ViewModels.TicketBooking.TicketViewModel ticket in _ticketBookingViewModel.Order.Tickets)
            {
                if (_ticketSeats.ContainsKey(ticket.Id))
                {
                    Tuple<int, int?> ticketSeat = _ticketSeats[ticket.Id];
                    ticket.SeatId = ticketSeat.Item2;
                    ticket.ZoneId = ticketSeat.Item1;

                    // A zone ticket without a seat (seat null or 0) is hidden from the
                    // added-tickets list.
                    if (ticket.ZoneId > 0 && (ticket.SeatId == null || ticket.SeatId == 0))
                    {
                        ticket.IsVisibleInAddedTicketList = false;

                    }
                    var zoneViewModel = _ticketBookingViewModel.Seatmap!.Zones.FirstOrDefault(z => z.Id == ticketSeat.Item1);
                    if (zoneViewModel != null)
                    {
                        // Seat details are filled in only when the seat exists in the zone and has
                        // ticket types. Otherwise the ticket keeps its previous seat fields.
                        var seatTicketTypeIds = zoneViewModel.Seats.FirstOrDefault(s => s.Id == ticketSeat.Item2)?.SeatTicketTypes;

                        if (seatTicketTypeIds != null)
                        {
                            var ticketTypes = _ticketBookingViewModel.TicketTypes.Where(tt => seatTicketTypeIds.Contains(tt.Id));
                            ticket.SeatTicketTypes = new ObservableCollection<TicketTypeViewModel>(ticketTypes);
                            var seatVieModel = zoneViewModel.Seats.FirstOrDefault(s => s.Id == ticketSeat.Item2);
                            ticket.SeatNumber = seatVieModel?.SeatNumber;
                            ticket.RowName = seatVieModel?.RowName;
                            ticket.ZoneName = zoneViewModel?.Name;
                            ticket.TicketHeader = _resourceManager.GetString("Zone") + ": " + zoneViewModel.Name + ", " + _resourceManager.GetString("Row") + ": " + seatVieModel?.RowName + ", " + _resourceManager.GetString("Seat") + ": " + (seatVieModel?.SeatNumber);
                        }
                    }
                }
            }
        }

        private async Task DeleteTicketFromOrder(IList<TicketViewModel> deleteTicketViewModels)
        {
            if (_localOrder == null)
            {
                return;
            }

            // This holds every ticket id in the local order, not only the ones passed in.
            var localTicketIds = _localOrder.LocalTickets.Select(lt => lt.Id).ToList();
            var localTicketsToDelete = _localOrder.LocalTickets.Where(lt => deleteTicketViewModels.Any(dt => dt.Id == lt.Id)).ToList();

            Task<bool> deleteTicketsTask = _localOrderBusinessLogic.DeleteTicketsFromOrderAsync(_localOrder, localTicketIds);
            // Seat releases for the chosen tickets run at the same time as deletion of the whole
            // order's tickets. The view model is remapped only if the deletion reports success,
            // whatever the releases return.
            Task[] tasksToDo = localTicketsToDelete.Select(async lt =>
            {
                var tt = await _ticketTypeBusinessLogic.GetTicketTypeFromLocalTicketAsync(lt);
                if (tt?.IsSeat == true)
                {
                    Tuple<int, int?> releaseCoordinates = new Tuple<int, int?>(lt.ZoneId, lt.SeatId);
                    //Release local used seat
                    await _seatOccupancyBusinessLogic.SetUsedOccupancyStatusesToAvailable(releaseCoordinates);
                }
            }).Append(deleteTicketsTask).ToArray();

            await Task.WhenAll(tasksToDo);

            // Reading Result cannot block here because WhenAll has already awaited this task.
            bool isDeleteSuccess = deleteTicketsTask.Result;

            if (isDeleteSuccess)
            {
                MapLocalOrderToOrderViewModel();
            }
        }

        /// <summary>
        /// Changes the ticket type of a seat ticket.
        /// </summary>
        private async Task ChangeTicketTypeOfSeatTicket(TicketTypeViewModel selectedTicketType, TicketViewModel deleteTicketViewModel)
        {
            if (selectedTicketType == null)
            {
                return;
            }

            //Get Modelobject
            var deleteLocalTickets = _localOrder?.LocalTickets.Where(lt => lt.Id == deleteTicketViewModel.Id);
            LocalTicket? deleteLocalTicket = null;
            if (deleteLocalTickets != null && deleteLocalTickets.Any())
            {
                deleteLocalTicket = deleteLocalTickets.First();
            }

            if (deleteLocalTicket != null)
            {
                // The old seat is released before the ticket type change is requested. If that
                // change fails validation, the seat stays released and nothing is remapped.
                Tuple<int, int?> releaseCoordinates = new Tuple<int, int?>(deleteLocalTicket.ZoneId, deleteLocalTicket.SeatId);

                //Release local used seat
                await _seatOccupancyBusinessLogic.SetUsedOccupancyStatusesToAvailable(releaseCoordinates);
            }

            List<Prirerix.PCClient.Models.LocalTicket>? addLocalTickets = await _localOrderBusinessLogic.ChangeTicketTypeOfSeatTicket(selectedTicketType, deleteTicketViewModel, _ticketBookingViewModel.Order.Id);

            if (addLocalTickets != null && _localOrderBusinessLogic.Validate(addLocalTickets!))
            {
                SetTicketsSeatDetails();
                MapLocalOrderToOrderViewModel();
            }

        }

        private bool SetPaymentMethod(PaymentTypeEnum paymentTypeEnum)
        {
            CheckAndCreateShopBasketOrder();
            _localOrderBusinessLogic.SetLocalOrderPaymentMethod(_localOrder!, paymentTypeEnum);
            // Setting the payment method also counts as successful when the order ends up on
            // PrirerixPaymentService instead of the method that was asked for.
            if (_localOrder.PaymentMethodId != (int)paymentTypeEnum
                && _localOrder.PaymentMethodId != (int)PaymentTypeEnum.PrirerixPaymentService)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CouldNotSetPaymentType"));
                return false;
            }
            MapLocalOrderToOrderViewModel();

            return true;
        }

        /// <summary>
        /// Checks and confirm the local order.
        /// </summary>
        private void ConfirmOrder()
        {
            if (_localOrder != null)
            {
                // An order that already has a server id cannot be confirmed offline. A new local
                // order is started instead.
                if (_localOrder.OrderId != null && !_vellaTro.HasConnectionToApi)
                {
                    CreateNewLocalOrder();
                    return;
                }
                else if (_localOrder.DateModified < DateTime.Now.AddMinutes(-9) &&
                    _localOrder.OrderId != null &&
                    !_localOrderBusinessLogic.IsExistShopBasketOrder(_localOrder.OrderId.Value))
                {
                    CreateNewLocalOrder();
                    return;
                }
            }
            // When online, an order without a server id is replaced rather than confirmed.
            if (_localOrder != null && (_localOrder.OrderId == null && _vellaTro.HasConnectionToApi))
            {
                CreateNewLocalOrder();
                return;
            }

            // A null local order reaches this call as null.
            _localOrderBusinessLogic.ConfirmLocalOrder(_localOrder);

            if (_localOrder.IsCompleted)
            {
                // Availability is rebound before printing so that sold seats show up straight
                // away.
                BindTicketAvailability();
                ConfirmPrintTickets();
            }
            else
            {
                _msgBox.ShowDialog(_resourceManager.GetString("OrderNotConfirmed"));
            }
        }

        /// <summary>
        /// Map local order to order view model
        /// </summary>
        private void MapLocalOrderToOrderViewModel()
        {
            var ticketTypeIds = _localOrder.LocalTickets.Select(lt => lt.TicketTypeId).Distinct().ToList();
            _addedTicketsTicketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(ticketTypeIds, true);

            var _ticketTypeInfos = new Dictionary<int, Models.TicketTypeInfo?>();
            foreach (var ticketType in _addedTicketsTicketTypes.Values)
            {
                // If no language is selected, English is used as the fallback language.
                var usedLanguageId = _selectedLanguageId > 0 ? _selectedLanguageId : (int)LanguageEnum.English;
                //If not default language is available we want to show the current ticket in which ever language is available
                var ticketTypeInfo = ticketType.TicketTypeInfos.Any() ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id, (LanguageEnum)usedLanguageId, true) : null;
                _ticketTypeInfos.TryAdd(ticketType.Id, ticketTypeInfo);
            }

            Prirerix.PCClient.ViewModels.Extensions.TicketBooking.OrderViewModelExtension.MapLocalOrder(_ticketBookingViewModel.Order, _localOrder!, _ticketTypeInfos);
            // Payment methods not listed here, such as PrirerixPaymentService, show an empty
            // string.
            _ticketBookingViewModel.Order.PaymentMethod = (_localOrder!.PaymentMethodId) switch
            {
                (int)PaymentTypeEnum.Invoice => _resourceManager.GetString("Invoice"),
                (int)PaymentTypeEnum.Creditcard => _resourceManager.GetString("Creditcard"),
                (int)PaymentTypeEnum.Cash => _resourceManager.GetString("Cash"),
                _ => "",
            };
            MapAdditionalFieldValuesToTicketType();
        }

        private void ShowMultipleTicketBookingView()
        {
            gdAddress.Visibility = Visibility.Collapsed;
            gdSingleTicketBooking.Visibility = Visibility.Collapsed;
            gdMultipleTicketBooking.Visibility = Visibility.Visible;
        }

        private void ShowAddressEditView(long? selectedTicketId = null, bool isValidated = false, bool isOrderAddressMandatory = false)
        {
            gdAddress.Visibility = Visibility.Visible;
            gdMultipleTicketBooking.Visibility = Visibility.Collapsed;
            if (!IsSingleTicketBooking)
            {
                _pcClientWindow?.HideTopBar();
            }

            _ticketBookingAddressView.BindAddresses(_localOrder, _addedTicketsTicketTypes.Values.ToList(), _selectedLanguageId, selectedTicketId, isValidated, isOrderAddressMandatory, IsSingleTicketBooking);
        }


        #endregion Private

    }
}
