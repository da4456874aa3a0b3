/*
 * Manages the ticket basket of the booking view and the card terminal calls for it.
 * AddTicketToOrder finds the chosen ticket type and picks a local order: a fresh one when the
 * currency differs and the basket is empty. It then passes the ticket, with any promotion code and
 * time slot, to the business logic on a background thread, and treats a ticket count that did not
 * grow as a failure. On success it adjusts the payment method or refreshes the order view model.
 * For seat-map events it records each ticket's zone and seat in _ticketSeats and marks the seat
 * taken; the delete handler removes that entry again. The Paytec helpers send or abort a terminal
 * payment for the current local order.
 */
using System.Linq.Dynamic.Core;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Linq;
using Prirerix.Common.ApiModels.SeatMap;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Path = System.IO.Path;

namespace Prirerix.PCClient.Views.TicketBooking
{
    public partial class TicketBookingView : UserControl
    {
        /// <summary>
        /// Predicate that matches a location entry to the language currently selected in the view.
        /// </summary>
        bool IsSelectedLanguage(LocationInfo li)
        {
            return li.LanguageId == _selectedLanguageId;
        }

        private Task<PaytecTransactionResponse> SendPaytecPayment()
        {
            // Sends the order total and its currency, turned into the currency enum, to the
            // terminal; OrderId must already be set, because .Value on a null id throws.
            return _paytecApiHelper.SendPayment(_paytecPairDetails.AccessToken, ((IOrder)_localOrder).TotalAmount, CurrencyEnumExtension.ToCurrencyEnum(_localOrder.Currency), _localOrder.OrderId.Value);
        }

        private Task<bool> AbortPaytecPayment()
        {
            // Cancels the terminal payment that is keyed by the same order id, so the order must
            // have an id here too.
            return _paytecApiHelper.AbortPayment(_paytecPairDetails.AccessToken, _localOrder.OrderId.Value);
        }

        /// <summary>
        /// When seatId is given, zoneId is not passed on as the ticket's zone (see the tuple
        /// below), though it is still stored for seat bookkeeping.
        /// </summary>
        private async Task AddTicketToOrder(int selectedTicketTypeId, int? zoneId = null, int? seatId = null, int quantity = 1)
        {
            try
            {
                ShowLoading();
                var selectedTicketType = _ticketBookingViewModel.TicketTypes?.FirstOrDefault(t => t.Id == selectedTicketTypeId);
                // An unknown ticket type id does nothing; the loader is still hidden by the
                // finally block.
                if (selectedTicketType != null)
                {
                    // Lock the UI
                    ShowLoading();

                    #region set local order variables

                    // if Ticket typ currency is different from local order currency create new local order
                    if ((selectedTicketType.Currency != _defaultCurrency || _localOrder?.Currency != selectedTicketType.Currency) && _localOrder?.LocalTickets?.Count == 0)
                    {
                        // Reached only when the basket is empty, e.g. an empty CHF basket and an
                        // EUR ticket type: the default becomes EUR and a new order starts. A
                        // non-empty basket takes the else branch even if currencies differ.
                        _defaultCurrency = selectedTicketType.Currency;
                        CreateNewLocalOrder();
                    }
                    else
                    {
                        CheckAndCreateShopBasketOrder();
                    }

                    // Stays empty unless the ticket type was unlocked by a promotion.
                    string promotionCode = "";
                    if (_unlockedPromotionsTicketTypes?.Count > 0)
                    {
                        foreach (var alreadyUnlockedPromotionTicketTypes in _unlockedPromotionsTicketTypes.Values)
                        {
                            if (alreadyUnlockedPromotionTicketTypes.Contains(selectedTicketTypeId))
                            {
                                // Takes the first key whose value is that same collection, e.g.
                                // {"SUMMER": [3, 5]} and ticket type 5 gives "SUMMER".
                                promotionCode = _unlockedPromotionsTicketTypes.FirstOrDefault(x => x.Value == alreadyUnlockedPromotionTicketTypes).Key;
                                break;
                            }
                        }
                    }

                    TimeSpan? selectedTimeSlotFromTime = null, selectedTimeSlotToTime = null;
                    // A slot is used only when its id is positive; otherwise both times stay null.
                    if (_ticketBookingViewModel.SelectedTimeSlot?.Id > 0)
                    {
                        selectedTimeSlotFromTime = _ticketBookingViewModel.SelectedTimeSlot.FromTime;
                        selectedTimeSlotToTime = _ticketBookingViewModel.SelectedTimeSlot.ToTime;
                    }

                    #endregion

                    // Tuple order: ticket type, zone (null when a seat is given), seat, quantity,
                    // promotion code, slot start, slot end.
                    var ticketsToAdd = new List<Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>>() { new(selectedTicketTypeId, seatId.HasValue ? null : zoneId, seatId, quantity, promotionCode, selectedTimeSlotFromTime, selectedTimeSlotToTime) };
                    var localOrderLocalTicketsCountBeforeAdding = _localOrder?.LocalTickets?.Count;
                    await Task.Run(() => _localOrderBusinessLogic.AddTicketsToLocalOrder(_localOrder, ticketsToAdd));
                    // Success is judged only by the ticket count growing: 2 before and 2 after
                    // shows an error. If the order or its list is null, the comparison is false
                    // and the error is shown as well.
                    if (!(_localOrder?.LocalTickets?.Count > localOrderLocalTicketsCountBeforeAdding))
                    {
                        var msg = _resourceManager.GetString("CouldNotAddTicket");

                        // The seat message wins over the time-slot message; the generic text is
                        // the fallback.
                        if (seatId.HasValue)
                        {
                            msg = _resourceManager.GetString("SeatNotBookable");
                        }
                        else if (_ticketBookingViewModel.SelectedTimeSlot?.Id > 0)
                        {
                            var ticketTypeName = _ticketBookingViewModel.TicketTypes?.FirstOrDefault(tt => tt.Id == selectedTicketTypeId)?.Name ?? "";
                            // Replaces the literal placeholder "TicketTypeName" in the resource
                            // text.
                            msg = _resourceManager.GetString("CouldNotAddTicketInThisTimeSlot").Replace("TicketTypeName", ticketTypeName);
                        }

                        _msgBox.ShowDialog(msg);

                        // Returning inside try still runs finally, so the loader is hidden.
                        return;
                    }

                    // With online payment and invoicing off, card is preferred when enabled and
                    // the order has an id; otherwise cash is chosen if enabled.
                    if (_localOrder?.PaymentMethodId == (int)PaymentTypeEnum.OnlinePayment && _pcClientSettings.IsPaymentByInvoiceActive != true && _pcClientSettings.IsPaymentByCreditcardActive == true && _localOrder.OrderId > 0)
                    {
                        // Default to credit card if invoice payment is not active
                        SetPaymentMethod(PaymentTypeEnum.CreditcardOnsite);
                    }
                    else if (_localOrder?.PaymentMethodId == (int)PaymentTypeEnum.OnlinePayment && _pcClientSettings.IsPaymentByInvoiceActive != true && _pcClientSettings.IsPaymentByCashActive == true)
                    {
                        // Default to cash if invoice payment is not active
                        SetPaymentMethod(PaymentTypeEnum.POS);
                    }
                    else
                    {
                        MapLocalOrderToOrderViewModel();
                    }

                    // Events without a zone map stop here after the ticket counts are refreshed,
                    // so no seat bookkeeping happens for them.
                    if (!(_ticketBookingViewModel.SelectedEvent.ZoneMapId > 0))
                    {
                        UpdateNumberOfTicketsCountInTicketType();
                        return;
                    }

                    if (_ticketSeats == null)
                    {
                        _ticketSeats = new Dictionary<int, Tuple<int, int?>>();
                    }

                    // Every order ticket without an entry gets the current zone and seat;
                    // zoneId.Value throws if no zone was passed for a seat-map event.
                    foreach (var t in _ticketBookingViewModel.Order.Tickets)
                    {
                        if (!_ticketSeats.ContainsKey(t.Id))
                        {
                            _ticketSeats.Add(t.Id, new Tuple<int, int?>(zoneId.Value, seatId));
                        }

                        var seat = _ticketBookingViewModel.Seatmap.SelectedZone.Seats.FirstOrDefault(s => s.Id == seatId);
                        if (seat != null)
                        {
                            if (!_ticketSeats.ContainsKey(t.Id))
                            {
                                continue;
                            }

                            // Marks the seat taken locally, using the selection colour, so it can
                            // no longer be chosen.
                            seat.IsBookable = false;
                            seat.SeatStatus = (int)SeatStatusEnum.Belegt;
                            seat.SeatColor = _selectedSeatColor;
                            seat.StatusColor = _selectedSeatColor;
                        }
                    }

                    SetTicketsSeatDetails();
                }
            }
            finally
            {
                HideLoading();
            }
        }

        private async void btnDeleteTicket_Click(object sender, RoutedEventArgs e)
        {
            // Each ticket row's button has that row's TicketViewModel as DataContext.
            var btn = sender as Button;
            var deleteTicketViewModel = (TicketViewModel)btn?.DataContext;

            if (deleteTicketViewModel == null)
            {
                return;
            }

            // The removal is awaited before the seat mapping is dropped.
            await TicketItemRemovedFunc(new List<TicketViewModel> { deleteTicketViewModel });

            if (!(_ticketBookingViewModel?.SelectedEvent?.ZoneMapId > 0))
            {
                return;
            }

            // Remove the seat & ticket from the dictionary, if it exist
            if (_ticketSeats != null && _ticketSeats.ContainsKey(deleteTicketViewModel.Id))
            {
                // Frees the ticket's zone and seat record; for events without a zone map nothing
                // was stored.
                _ticketSeats.Remove(deleteTicketViewModel.Id);
            }
        }
    }
}
