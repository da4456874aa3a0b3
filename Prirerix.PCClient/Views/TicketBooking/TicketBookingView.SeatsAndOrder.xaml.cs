/*
 * Keeps the seat map of the ticket booking view in line with server seat occupancies and maps the
 * shared local order into the booking view model. UpdateSeatStatuses fetches occupancies for the
 * selected event and rewrites each seat's status, colors, bookability and tooltip in the selected
 * zone, taking text and brushes from GetSeatStatusText and GetSeatStatusColor.
 * SetTicketsSeatDetails copies zone and seat data from _ticketSeats onto the order's tickets.
 * SetPaymentMethod and ConfirmOrder act on _localOrder; ConfirmOrder can replace it through
 * CreateNewLocalOrder instead of confirming. MapLocalOrderToOrderViewModel refreshes the order
 * view model and loads the ticket types that ShowAddressEditView later binds, while the Show
 * methods switch which booking grid is visible.
 */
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

        /// <summary>
        /// Works in two passes over the selected zone's seats: the first applies each server
        /// occupancy and collects the neighbours of unavailable seats, and the second marks every
        /// collected neighbour as Reserviert.
        /// </summary>
        private void UpdateSeatStatuses()
        {
            if (_isSeatStatusSyncing)
            {
                return;
            }
            // Checked before the flag is set, so these early returns leave the flag untouched and
            // need no finally.
            if (_ticketBookingViewModel.Seatmap?.SelectedZone?.Seats == null || _ticketBookingViewModel.SelectedEvent == null)
                return;

            // This flag blocks re-entry while statuses are rewritten.
            _isSeatStatusSyncing = true;
            try
            {
                // Get current seat occupancies from the API
                var seatOccupancies = _seatOccupancyBusinessLogic.GetSeatOccupanciesOfEvent(_ticketBookingViewModel.SelectedEvent.Id);
                // Null while offline: the statuses stay as they are until a later tick.
                if (seatOccupancies == null)
                {
                    return;
                }
                // Zero turns off the rule that keeps seats next to taken seats empty.
                int forceEmptySeats = _ticketBookingViewModel.SelectedEvent.ForceEmptySeats;
                // Null when there is no local order, and then no seat counts as the user's own at
                // the session check below.
                string? userSession = _localOrder?.UserSession;
                string statusHeaderText = _resourceManager.GetString("Status");

                var seats = _ticketBookingViewModel.Seatmap.SelectedZone.Seats;
                var seatIdsForceEmptySeats = new HashSet<int>();
                foreach (var seat in seats)
                {

                    // Seats with no occupancy entry keep their previous status, colors and
                    // tooltip.
                    if (seatOccupancies.TryGetValue(seat.Id, out var occupancy) && occupancy != null)
                    {
                        seat.SeatStatus = (int)occupancy.SeatStatus;
                        seat.StatusColor = GetSeatStatusColor(occupancy.SeatStatus);
                        // Organizer-reserved seats stay bookable alongside empty ones.
                        seat.IsBookable = occupancy.SeatStatus == SeatStatusEnum.Leer || occupancy.SeatStatus == SeatStatusEnum.ReserviertVeranstalter;
                        seat.UserSession = occupancy.UserSession;

                        // Update tooltip
                        string statusTextPrev = seat.TooltipText.Substring(seat.TooltipText.IndexOf(statusHeaderText + ": "));
                        // Everything from the status header to the end of the tooltip is treated
                        // as the old status text, so the status has to be the tooltip's last
                        // segment.
                        seat.TooltipText = seat.TooltipText.Replace(statusTextPrev, statusHeaderText + ": " + GetSeatStatusText(occupancy.SeatStatus));

                        if (!seat.IsBookable)
                        {
                            // Only SeatColor is greyed out here; bookable seats keep their current
                            // SeatColor.
                            seat.SeatColor = _unavailableSeatColor;
                        }
                        //If the local order is already set in application, set seats as selected
                        if (_ticketSeats != null && _ticketSeats.Count > 0)
                        {
                            // _ticketSeats values are (zone id, seat id) pairs, and Tuple equality
                            // compares the items, so a seat of this zone already held by a ticket
                            // is shown as selected even when the server reports it as not
                            // bookable.
                            var isSeatUsed = _ticketSeats.Values.Contains(new Tuple<int, int?>(_ticketBookingViewModel.Seatmap.SelectedZone.Id, seat.Id));
                            if (isSeatUsed)
                            {
                                seat.SeatColor = _selectedSeatColor;
                                seat.StatusColor = _selectedSeatColor;
                            }
                        }
                        if (forceEmptySeats != 0 && !seat.IsBookable)
                        {
                            // A seat held under the same user session does not block its
                            // neighbours, so the user's own booking doesn't reserve the seats
                            // around it.
                            var isUsersSeat = String.IsNullOrEmpty(userSession) ? false : seat.UserSession == userSession;
                            if (!isUsersSeat)
                            {
                                // Example: with forceEmptySeats 2 and a taken seat at SeatPos 5,
                                // the other seats of that row at positions 3 to 7 are collected,
                                // whatever their own status.
                                var collSeats = seats.Where(s => s.Id != seat.Id && s.RowId == seat.RowId && s.SeatPos >= seat.SeatPos - forceEmptySeats && s.SeatPos <= (seat.SeatPos + forceEmptySeats)).Select(s => s.Id).ToList();
                                collSeats.ForEach(id => seatIdsForceEmptySeats.Add(id));
                            }
                        }
                    }
                }

                // Done after the first loop ends so that a later seat's own occupancy update
                // cannot overwrite a reservation made for an earlier neighbour.
                if (seatIdsForceEmptySeats.Any())
                {
                    // Set the seats to reserved
                    var statusEnum = SeatStatusEnum.Reserviert;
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
            }
            finally
            {
                // Reset on every path, so a failed service call or a throw lets the next tick run.
                _isSeatStatusSyncing = false;
            }
        }

        /// <summary>
        /// Maps a seat status to its localized label; statuses not listed give a single space.
        /// </summary>
        private string GetSeatStatusText(SeatStatusEnum setStatusEnum)
        {
            string seatStatusText;
            switch (setStatusEnum)
            {
                //Seat status available
                case SeatStatusEnum.Leer:
                    seatStatusText = _resourceManager.GetString("Available");
                    break;

                //Seat status sold
                case SeatStatusEnum.Verkauft:
                    seatStatusText = _resourceManager.GetString("Sold");
                    break;

                //Seat status reserved
                case SeatStatusEnum.Reserviert:
                    seatStatusText = _resourceManager.GetString("Reserved");
                    break;

                //Seat status as table
                case SeatStatusEnum.Tische:
                    seatStatusText = _resourceManager.GetString("Table");
                    break;

                //Seat status organizer reserved
                case SeatStatusEnum.ReserviertVeranstalter:
                    seatStatusText = _resourceManager.GetString("OrganizerReserved");
                    break;

                //Default
                default:
                    seatStatusText = " ";
                    break;
            }
            return seatStatusText;
        }

        /// <summary>
        /// Verkauft, Reserviert and any status not listed share the unavailable brush; only Leer,
        /// Tische and ReserviertVeranstalter have their own.
        /// </summary>
        private SolidColorBrush GetSeatStatusColor(SeatStatusEnum setStatusEnum)
        {
            SolidColorBrush statusColorValue;
            switch (setStatusEnum)
            {
                //Seat status available
                case SeatStatusEnum.Leer:
                    statusColorValue = _availableSeatColor;
                    break;

                //Seat status sold
                case SeatStatusEnum.Verkauft:
                    statusColorValue = _unavailableSeatColor;
                    break;

                //Seat status reserved
                case SeatStatusEnum.Reserviert:
                    statusColorValue = _unavailableSeatColor;
                    break;

                //Seat status as table
                case SeatStatusEnum.Tische:
                    statusColorValue = _tableSeatColor;
                    break;

                //Seat status organizer reserved
                case SeatStatusEnum.ReserviertVeranstalter:
                    statusColorValue = _reservedOrganizerSeatColor;
                    break;

                //Default
                default:
                    statusColorValue = _unavailableSeatColor;
                    break;
            }
            return statusColorValue;
        }

        /// <summary>
        /// Sets the ticket seat ticket types.
        /// </summary>
        private void SetTicketsSeatDetails()
        {
            // Only tickets with an entry in _ticketSeats are touched; the Seatmap is dereferenced
            // without a null check, so a seat map has to be loaded.
            foreach (Prirerix.PCClient.ViewModels.TicketBooking.TicketViewModel ticket in _ticketBookingViewModel.Order.Tickets)
            {
                if (_ticketSeats.ContainsKey(ticket.Id))
                {
                    Tuple<int, int?> ticketSeat = _ticketSeats[ticket.Id];
                    ticket.SeatId = ticketSeat.Item2;
                    ticket.ZoneId = ticketSeat.Item1;

                    // A ticket with a zone but no seat (null or 0) is hidden from the added ticket
                    // list.
                    if (ticket.ZoneId > 0 && (ticket.SeatId == null || ticket.SeatId == 0))
                    {
                        ticket.IsVisibleInAddedTicketList = false;

                    }
                    var zoneViewModel = _ticketBookingViewModel.Seatmap!.Zones.FirstOrDefault(z => z.Id == ticketSeat.Item1);
                    if (zoneViewModel != null)
                    {
                        // Details are filled in only when the seat is found in its zone and lists
                        // its allowed ticket types.
                        var seatTicketTypeIds = zoneViewModel.Seats.FirstOrDefault(s => s.Id == ticketSeat.Item2)?.SeatTicketTypes;

                        if (seatTicketTypeIds != null)
                        {
                            // Restricts the ticket's type choices to the ticket types this seat
                            // allows.
                            var ticketTypes = _ticketBookingViewModel.TicketTypes.Where(tt => seatTicketTypeIds.Contains(tt.Id));
                            ticket.SeatTicketTypes = new ObservableCollection<TicketTypeViewModel>(ticketTypes);
                            var seatVieModel = zoneViewModel.Seats.FirstOrDefault(s => s.Id == ticketSeat.Item2);
                            ticket.SeatNumber = seatVieModel?.SeatNumber;
                            ticket.RowName = seatVieModel?.RowName;
                            ticket.ZoneName = zoneViewModel?.Name;
                            // Builds a header of the form "Zone: name, Row: row, Seat: number"
                            // from localized labels.
                            ticket.TicketHeader = _resourceManager.GetString("Zone") + ": " + zoneViewModel.Name + ", " + _resourceManager.GetString("Row") + ": " + seatVieModel?.RowName + ", " + _resourceManager.GetString("Seat") + ": " + (seatVieModel?.SeatNumber);
                        }
                    }
                }
            }
        }

        private bool SetPaymentMethod(PaymentTypeEnum paymentTypeEnum)
        {
            // A basket order has to exist before a payment method can be set on the local order.
            CheckAndCreateShopBasketOrder();
            _localOrderBusinessLogic.SetLocalOrderPaymentMethod(_localOrder!, paymentTypeEnum);
            // Setting the payment method also counts as successful when the order ends up on
            // PrirerixPaymentService instead of the method that was asked for.
            if (_localOrder.PaymentMethodId != (int)paymentTypeEnum
                && _localOrder.PaymentMethodId != (int)PaymentTypeEnum.PrirerixPaymentService)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CouldNotSetPaymentType"));
                // On failure the order view model is left as it was.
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
            // Instead of confirming, a fresh local order is started when the client is offline
            // while the order already has a server order id, or when the order was last modified
            // over nine minutes ago and its basket order no longer exists; for example an order
            // modified ten minutes ago whose basket is gone is replaced.
            if (_localOrder != null)
            {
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
            // While online, an order not yet saved on the server is also replaced rather than
            // confirmed.
            if (_localOrder != null && (_localOrder.OrderId == null && _vellaTro.HasConnectionToApi))
            {
                CreateNewLocalOrder();
                return;
            }

            _localOrderBusinessLogic.ConfirmLocalOrder(_localOrder);

            // IsCompleted, set by the confirm call, decides between refreshing availability and
            // printing, or showing a message.
            if (_localOrder.IsCompleted)
            {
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
            // Loads each distinct ticket type of the local tickets once and keeps them in
            // _addedTicketsTicketTypes for the address view.
            var ticketTypeIds = _localOrder.LocalTickets.Select(lt => lt.TicketTypeId).Distinct().ToList();
            _addedTicketsTicketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(ticketTypeIds, true);

            var ticketTypeInfos = new Dictionary<int, Models.TicketTypeInfo?>();
            foreach (var ticketType in _addedTicketsTicketTypes.Values)
            {
                // A selected language id of zero or less falls back to English.
                var usedLanguageId = _selectedLanguageId > 0 ? _selectedLanguageId : (int)LanguageEnum.English;
                //If not default language is available we want to show the current ticket in which ever language is available
                var ticketTypeInfo = ticketType.TicketTypeInfos.Any() ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id, (LanguageEnum)usedLanguageId, true) : null;
                // TryAdd keeps the first info for a ticket type id; types with no infos map to
                // null.
                ticketTypeInfos.TryAdd(ticketType.Id, ticketTypeInfo);
            }

            Prirerix.PCClient.ViewModels.Extensions.TicketBooking.OrderViewModelExtension.MapLocalOrder(_ticketBookingViewModel.Order, _localOrder!, ticketTypeInfos);
            // Payment methods not listed here, such as PrirerixPaymentService, show an empty
            // string.
            _ticketBookingViewModel.Order.PaymentMethod = (_localOrder!.PaymentMethodId) switch
            {
                (int)PaymentTypeEnum.Invoice => _resourceManager.GetString("Invoice"),
                (int)PaymentTypeEnum.CreditcardOnsite => _resourceManager.GetString("Creditcard"),
                (int)PaymentTypeEnum.POS => _resourceManager.GetString("Cash"),
                _ => "",
            };
            // Runs after the order is mapped, so the ticket data it works on is current.
            MapAdditionalFieldValuesToTicketType();
        }

        /// <summary>
        /// Shows the multiple-ticket grid and hides the address and single-ticket grids.
        /// </summary>
        private void ShowMultipleTicketBookingView()
        {
            gdAddress.Visibility = Visibility.Collapsed;
            gdSingleTicketBooking.Visibility = Visibility.Collapsed;
            gdMultipleTicketBooking.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Binds addresses using the ticket types loaded by the latest
        /// MapLocalOrderToOrderViewModel call; the top bar is hidden only in multiple-ticket mode.
        /// </summary>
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
