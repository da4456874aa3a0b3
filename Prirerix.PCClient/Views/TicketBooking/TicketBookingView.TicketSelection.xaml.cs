/*
 * Handles the ticket-selection events of the booking view: adding a ticket for a clicked seat,
 * setting how many tickets of a non-seat-map type are in the order, switching a seated ticket to
 * another ticket type, paying on a PayTec terminal and refreshing single-ticket mode. The handlers
 * read the current state from _ticketBookingViewModel and _localOrder. They change the order
 * through AddTicketToOrder, TicketItemRemovedFunc and _localOrderBusinessLogic. The type switch
 * also rebuilds _ticketSeats, which maps a ticket id to a zone id (Item1) and seat id (Item2), so
 * that seat details follow the order's tickets after it is remapped.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBooking;

namespace Prirerix.PCClient.Views.TicketBooking
{
    /// <summary>
    /// Interaction logic for TicketBookingView.xaml
    /// </summary>
    public partial class TicketBookingView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Adds one ticket for the seat whose id is the button's CommandParameter, using the first
        /// ticket type the seat allows that is also loaded in TicketTypes.
        /// </summary>
        private async void DecreaseCount(object sender, RoutedEventArgs e)
        {
            // The parameter must be a boxed int or the cast throws; seat ids of zero or below do
            // nothing.
            int seatId = (int)((Button)sender).CommandParameter;
            if (seatId > 0)
            {
                // Only the seats of the selected zone are searched, and a missing seat map, zone
                // or seat list ends the handler quietly.
                SeatViewModel selectedSeat = _ticketBookingViewModel.Seatmap?.SelectedZone?.Seats?.FirstOrDefault((SeatViewModel s) => s.Id == seatId);
                if (selectedSeat == null)
                {
                    return;
                }
                TicketTypeViewModel ticketType = null;
                if (selectedSeat.SeatTicketTypes != null && selectedSeat.SeatTicketTypes.Count > 0)
                {
                    // The seat's type ids are tried in order and the first one found wins; for
                    // example, with ids [7, 3] and only type 3 loaded, type 3 is used.
                    for (int i = 0; i < selectedSeat.SeatTicketTypes.Count; i++)
                    {
                        TicketTypeViewModel ticketTypeVM = _ticketBookingViewModel.TicketTypes.FirstOrDefault((TicketTypeViewModel t) => t.Id == selectedSeat.SeatTicketTypes[i]);
                        if (ticketTypeVM != null)
                        {
                            ticketType = ticketTypeVM;
                            break;
                        }
                    }
                }
                // A seat with no usable ticket type adds nothing and only shows a message.
                if (ticketType == null)
                {
                    _msgBox.ShowDialog(_resourceManager.GetString("NoTicketTypeWithSeat"));
                }
                else
                {
                    await AddTicketToOrder(ticketType.Id, _ticketBookingViewModel.Seatmap?.SelectedZone.Id, selectedSeat.Id, 1);
                }
            }
        }

        /// <summary>
        /// Replaces a seated ticket with one of another type on the same seat: the old ticket is
        /// removed, a new ticket is added to the local order, the view is remapped and seat data is
        /// restored from _ticketSeats.
        /// </summary>
        private async Task ChangeTicketTypeOfSeatTicket(TicketTypeViewModel selectedTicketType, TicketViewModel deleteTicketViewModel)
        {
            CheckAndCreateShopBasketOrder();
            // The pattern skips tickets whose stored entry is null; Item1 is the zone id and Item2
            // the seat id, as used further down.
            if (_ticketSeats[deleteTicketViewModel.Id] is { } selectedTicketSeat)
            {
                ZoneViewModel selectedZone = _ticketBookingViewModel.Seatmap.Zones.FirstOrDefault((ZoneViewModel z) => z.Id == selectedTicketSeat.Item1);
                if (selectedZone != null)
                {
                    // The removal is awaited before the add, so the old and new tickets are never
                    // both in the order; the new tuple carries the old ticket's seat id in its
                    // third slot and the count 1.
                    await TicketItemRemovedFunc(new List<TicketViewModel> { deleteTicketViewModel });
                    _localOrderBusinessLogic.AddTicketsToLocalOrder(_localOrder, new List<Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>>
    {
        new Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>(selectedTicketType.Id, null, selectedTicketSeat.Item2, 1, null, null, null)
    });
                    // When the order uses payment by invoice and invoice payment is turned off, the
                    // method is reset to credit card (only for an order that already has an id) or
                    // else to cash; either path is expected to refresh the order view, otherwise
                    // it is remapped directly.
                    if (_localOrder?.PaymentMethodId == (int)PaymentTypeEnum.Invoice && !(_pcClientSettings.IsPaymentByInvoiceActive == true) && _pcClientSettings.IsPaymentByCreditcardActive == true && _localOrder.OrderId > 0)
                    {
                        SetPaymentMethod(PaymentTypeEnum.CreditcardOnsite);
                    }
                    else if (_localOrder?.PaymentMethodId == (int)PaymentTypeEnum.Invoice && !(_pcClientSettings.IsPaymentByInvoiceActive == true) && _pcClientSettings.IsPaymentByCashActive == true)
                    {
                        SetPaymentMethod(PaymentTypeEnum.POS);
                    }
                    else
                    {
                        MapLocalOrderToOrderViewModel();
                    }
                    // Seat bookkeeping is only kept for events that use a zone map.
                    if (_ticketBookingViewModel.SelectedEvent.ZoneMapId > 0)
                    {
                        // After the old ticket's entry is dropped, each order ticket with no entry
                        // gets the removed ticket's zone and seat pair, which is how the new
                        // ticket inherits the seat.
                        _ticketSeats.Remove(deleteTicketViewModel.Id);
                        foreach (TicketViewModel ticket in _ticketBookingViewModel.Order.Tickets)
                        {
                            if (!_ticketSeats.ContainsKey(ticket.Id))
                            {
                                _ticketSeats.Add(ticket.Id, selectedTicketSeat);
                            }
                            // Tickets whose entry is null keep their current seat and zone values.
                            Tuple<int, int?> ticketSeat = _ticketSeats[ticket.Id];
                            if (ticketSeat != null)
                            {
                                ZoneViewModel zone = _ticketBookingViewModel.Seatmap.Zones.FirstOrDefault((ZoneViewModel z) => z.Id == ticketSeat.Item1);
                                ticket.SeatId = ticketSeat.Item2;
                                ticket.ZoneId = ticketSeat.Item1;
                                if (zone != null)
                                {
                                    ticket.SeatId = ticketSeat.Item2;
                                    // The seat's allowed type ids filter TicketTypes to give the
                                    // choices for this ticket; if the seat is not found or has no
                                    // id list, the ticket keeps its previous choices.
                                    if (zone.Seats.FirstOrDefault((SeatViewModel s) => s.Id == ticket.SeatId)?.SeatTicketTypes is { } seatTicketTypeIds)
                                    {
                                        IEnumerable<TicketTypeViewModel> ticketTypes = from tt in _ticketBookingViewModel.TicketTypes
                                                                                       where seatTicketTypeIds.Contains(tt.Id)
                                                                                       select tt;
                                        ticket.SeatTicketTypes = new ObservableCollection<TicketTypeViewModel>(ticketTypes);
                                    }
                                }
                            }
                        }
                        if (_ticketBookingViewModel.SelectedEvent.ZoneMapId > 0)
                        {
                            SetTicketsSeatDetails();
                            // The seat the removed ticket held is set to empty and not bookable.
                            SeatViewModel deletedSeat = selectedZone.Seats.FirstOrDefault((SeatViewModel s) => s.Id == deleteTicketViewModel.SeatId);
                            if (deletedSeat != null)
                            {
                                deletedSeat.IsBookable = false;
                                deletedSeat.SeatStatus = (int)SeatStatusEnum.Leer;
                                deletedSeat.StatusColor = GetSeatStatusColor(SeatStatusEnum.Leer);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the number of order tickets of a non-seat-map type match the combo box selection:
        /// with 5 in the order, selecting 2 removes the first 3 found, and selecting 7 adds 2.
        /// </summary>
        private async void OnSelectTicketCount(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            NonSeatMapTicketTypeViewModel nonSeatMapTicketTypeViewModel = (NonSeatMapTicketTypeViewModel)comboBox?.DataContext;
            if (nonSeatMapTicketTypeViewModel == null)
            {
                return;
            }
            // A missing order or ticket list counts as zero tickets.
            int ticketCount = (_ticketBookingViewModel.Order?.Tickets?.Where((TicketViewModel t) => t.TicketTypeId == nonSeatMapTicketTypeViewModel.Id).Count()).GetValueOrDefault();
            // An equal count returns early, so a selection that already matches the order changes
            // nothing.
            if (ticketCount == nonSeatMapTicketTypeViewModel.SelectedTicketCount)
            {
                return;
            }
            if (ticketCount > nonSeatMapTicketTypeViewModel.SelectedTicketCount)
            {
                int removeCount = ticketCount - nonSeatMapTicketTypeViewModel.SelectedTicketCount;
                List<TicketViewModel> ticketsToDelete = _ticketBookingViewModel.Order?.Tickets?.Where((TicketViewModel t) => t.TicketTypeId == nonSeatMapTicketTypeViewModel.Id).Take(removeCount).ToList();
                // An empty list returns without calling the removal.
                if (ticketsToDelete?.Count == 0)
                {
                    return;
                }
                await TicketItemRemovedFunc(ticketsToDelete);
            }
            else
            {
                int addCount = nonSeatMapTicketTypeViewModel.SelectedTicketCount - ticketCount;
                await AddTicketToOrder(nonSeatMapTicketTypeViewModel.Id, nonSeatMapTicketTypeViewModel.ZoneId, null, addCount);
            }
        }

        /// <summary>
        /// Runs the type switch only when the combo box holds a ticket, has a selection, and the
        /// selected type differs from the ticket's current type.
        /// </summary>
        private async void OnSelectTicketType(object sender, RoutedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            TicketViewModel ticketViewModel = (TicketViewModel)comboBox?.DataContext;
            TicketTypeViewModel selectedTicketType = (TicketTypeViewModel)comboBox?.SelectedItem;
            if (ticketViewModel != null && selectedTicketType != null && ticketViewModel.TicketTypeId != selectedTicketType.Id)
            {
                await ChangeTicketTypeOfSeatTicket(selectedTicketType, ticketViewModel);
            }
        }

        /// <summary>
        /// Charges the order total on the paired PayTec terminal; nothing happens without pairing
        /// details or an order id saved in the local order.
        /// </summary>
        private async void PayWithPayTec(object sender, RoutedEventArgs e)
        {
            if (_paytecPairDetails != null && _localOrder.OrderId.HasValue)
            {
                _informationPopup.ShowDialog(_resourceManager.GetString("Processing"));
                // The terminal call runs on a worker thread so the processing popup stays
                // responsive while it waits.
                PaytecTransactionResponse response = await Task.Run(() => _paytecApiHelper.SendPayment(_paytecPairDetails.AccessToken, ((IOrder)_localOrder).TotalAmount, CurrencyEnumExtension.ToCurrencyEnum(_localOrder.Currency), _localOrder.OrderId.Value));
                if (response != null)
                {
                    // A result of 0 records the payment against the order id and then confirms the
                    // order.
                    if (response.TrxResult == 0)
                    {
                        _payTecPaymentBusinessLogic.CreatePayTecPayment(_localOrder.OrderId.Value, response);
                        ConfirmOrder();
                    }
                    else
                    {
                        // The cardholder text is always shown, followed by the attendant text only
                        // when it differs; equal texts give "text. ".
                        _msgBox.ShowDialog(response.CardholderText + ". " + ((response.CardholderText != response.AttendantText) ? response.AttendantText : ""));
                    }
                }
                else
                {
                    // A null response shows a generic failure message that asks to check the
                    // terminal settings.
                    _msgBox.ShowDialog(_resourceManager.GetString("PaymentFailed") + ". " + _resourceManager.GetString("PleaseCheckTerminalSettings"));
                }
                // The popup is closed after success, a declined payment or a null response alike.
                _informationPopup.CloseDialog();
            }
        }

        /// <summary>
        /// Refreshes single-ticket mode for the type chosen in cmbSingleTicketTicketTypes: it
        /// stores the type as selected, replaces the order's first local ticket with one ticket of
        /// that type and rebinds the address view.
        /// </summary>
        private async void SetSingleTicketModeDetails()
        {
            TicketTypeViewModel selectedTicketType = (TicketTypeViewModel)cmbSingleTicketTicketTypes.SelectedItem;
            if (selectedTicketType != null)
            {
                _ticketBookingViewModel.SelectedTicketType = selectedTicketType;
                if (_localOrder.LocalTickets?.Count > 0)
                {
                    // Only the first local ticket is deleted before the new ticket is added.
                    _localOrderBusinessLogic.DeleteTicketsFromLocalOrder(_localOrder, new List<int> { _localOrder.LocalTickets[0].Id });
                }
                await AddTicketToOrder(selectedTicketType.Id, null, null, 1);
                // The values of _addedTicketsTicketTypes are copied to a list after the add, so
                // the address view gets the ticket types as they are once the new ticket is in.
                List<TicketType> addedTicketTypes = _addedTicketsTicketTypes.Values.ToList();
                _ticketBookingAddressView.BindAddresses(_localOrder, addedTicketTypes, _selectedLanguageId, null, false, false, IsSingleTicketBooking);
            }
        }
    }
}
