/*
 * Handles the booking screen's user actions and keeps its view model in step with the local order.
 * Choosing an event, from the grid or the single-ticket combo box, rebuilds the event's time slots
 * and time-slot ticket types. It then recomputes how many tickets remain per event, per slot and
 * per ticket type, from synchronized tickets plus local tickets not yet synchronized. Payment
 * buttons check addresses before dispatching to cash, credit card or invoice. After payment, the
 * print and check-in popups form a chain: each popup's OK and No handlers both call the next
 * Confirm step, ending with CreateNewLocalOrder. Promo code handlers change _localOrder through
 * the business logic, then remap it into the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.VellaTro;
using Prirerix.Common.Utilities;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.PCClientEventArgs;

namespace Prirerix.PCClient.Views.TicketBooking;

/// <summary>
/// Interaction logic for TicketBookingView.xaml
/// </summary>
public partial class TicketBookingView : UserControl
{
    #region Private functions

    /// <summary>
    /// Resets TimeSlots, TimeSlotTicketTypes and SelectedTimeSlot before loading, so a previous
    /// event's slots never remain. Callers test SelectedTimeSlot?.Id against 0 right after this
    /// runs. Availability is always recomputed at the end, even when no event is selected.
    /// </summary>
    private void BindTimeslots()
    {
        _ticketBookingViewModel.TimeSlots = new ObservableCollection<TimeSlotDefinitionViewModel>();
        _ticketBookingViewModel.TimeSlotTicketTypes = new ObservableCollection<TimeSlotDefinitionTicketTypeViewModel>();
        _ticketBookingViewModel.SelectedTimeSlot = new TimeSlotDefinitionViewModel();

        if (_ticketBookingViewModel.SelectedEvent != null && _ticketBookingViewModel.SelectedEvent.Id > 0)
        {
            var timeSlotDefinitionEvents =
                _timeSlotDefinitionEventBusinessLogic.GetTimeSlotDefinitionEventsByEventId(_ticketBookingViewModel.SelectedEvent.Id, true);

            if (timeSlotDefinitionEvents is { Count: > 0 })
            {
                // A default TimeSpan is 00:00. Definitions whose FromTime or ToTime is missing or
                // exactly 00:00 are skipped and never become selectable slots.
                var timeSlotSplitter = new TimeSpan();
                foreach (var timeSlotDefinitionEvent in timeSlotDefinitionEvents)
                {
                    if (timeSlotDefinitionEvent.TimeSlotDefinition?.FromTime != null &&
                        timeSlotDefinitionEvent.TimeSlotDefinition?.FromTime != timeSlotSplitter &&
                        timeSlotDefinitionEvent.TimeSlotDefinition?.ToTime != null &&
                        timeSlotDefinitionEvent.TimeSlotDefinition?.ToTime != timeSlotSplitter)
                    {
                        var timeSlotDefinitionViewModel = new TimeSlotDefinitionViewModel(timeSlotDefinitionEvent.TimeSlotDefinition);
                        // The slot's end time, not its start, is added to the event date. A slot
                        // is therefore marked past only once it has ended: with ToTime 14:00 on
                        // today's event, it turns past at 14:00.
                        var startDateTime = _ticketBookingViewModel.SelectedEvent.EventDate.Date + timeSlotDefinitionViewModel.ToTime;
                        timeSlotDefinitionViewModel.IsTheTimeSlotInThePast = startDateTime < DateTime.Now;

                        // An override for this slot and event replaces the slot's capacity.
                        // Without one, the capacity from the definition stays.
                        var overridenTimeSlotDefinition = _timeSlotAvailabilityOverrideBusinessLogic.GetTimeSlotAvailabilityOverride(timeSlotDefinitionViewModel.Id, _ticketBookingViewModel.SelectedEvent.Id);
                        if (overridenTimeSlotDefinition != null)
                        {
                            timeSlotDefinitionViewModel.TotalAvailableTickets = overridenTimeSlotDefinition.NumberOfAvailableTickets;
                        }

                        _ticketBookingViewModel.TimeSlots.Add(timeSlotDefinitionViewModel);
                    }
                }
            }

            // Ticket-type links are loaded for the event whether or not any slot passed the filter
            // above.
            var timeSlotDefinitionTicketTypes =
                _timeSlotDefinitionTicketTypeBusinessLogic.GetTimeSlotDefinitionTicketTypes(
                    _ticketBookingViewModel.SelectedEvent.Id, null, false);

            if (timeSlotDefinitionTicketTypes is { Count: > 0 })
            {
                foreach (var timeSlotDefinitionTicketType in timeSlotDefinitionTicketTypes)
                {
                    _ticketBookingViewModel.TimeSlotTicketTypes.Add(new TimeSlotDefinitionTicketTypeViewModel(timeSlotDefinitionTicketType));
                }
            }
        }

        BindTicketAvailability();
    }

    /// <summary>
    /// Returns early without changing anything when no event with a positive Id is selected.
    /// Capacity counts synced tickets and unsynced local tickets together. Example: MaxTickets 100,
    /// 95 synced and 5 local gives 0 left, so the event is flagged sold out.
    /// </summary>
    private void BindTicketAvailability()
    {
        if (_ticketBookingViewModel.SelectedEvent == null || _ticketBookingViewModel.SelectedEvent.Id <= 0)
            return;

        var tickets = _ticketBusinessLogic.GetTicketsByEventIds(new List<int> { _ticketBookingViewModel.SelectedEvent.Id }, false);
        var notSyncedLocalTickets = _localTicketBusinessLogic.GetNotSynchronizedLocalTicketsByEventIds(new List<int> { _ticketBookingViewModel.SelectedEvent.Id });

        var totalTickets = tickets?.Count ?? 0;
        var totalLocalTickets = notSyncedLocalTickets?.Count ?? 0;
        _ticketBookingViewModel.SelectedEvent.IsSoldOut = (_ticketBookingViewModel.SelectedEvent.MaxTickets - (totalTickets + totalLocalTickets)) <= 0;

        if (_ticketBookingViewModel.TimeSlots is not null)
        {
            // Check total available tickets for each timeslots
            if (_ticketBookingViewModel.TimeSlots?.Count > 0)
            {
                foreach (var timeSlot in _ticketBookingViewModel.TimeSlots)
                {
                    // A parallel slot counts only tickets whose entry window matches it exactly.
                    // Any other slot counts every ticket whose window overlaps it: starting inside
                    // and ending after, starting before and ending inside, fully inside, or
                    // covering it. For slot 10:00–11:00, a 09:30–10:30 ticket counts, but
                    // 09:00–10:00 and 11:00–12:00 only touch the edges and do not.
                    totalTickets = timeSlot.ParallelTimeSlot
                        ? tickets.Count(t => t.TimeOfEntryFrom == timeSlot.FromTime && t.TimeOfEntryTo == timeSlot.ToTime)
                        : tickets.Count(t => t.TimeOfEntryFrom >= timeSlot.FromTime && t.TimeOfEntryFrom < timeSlot.ToTime 
                                                                                    && t.TimeOfEntryTo > timeSlot.ToTime || 
                                                        t.TimeOfEntryFrom < timeSlot.FromTime && t.TimeOfEntryTo > timeSlot.FromTime 
                                                                                              && t.TimeOfEntryTo <= timeSlot.ToTime ||
                                                                t.TimeOfEntryFrom >= timeSlot.FromTime && t.TimeOfEntryTo <= timeSlot.ToTime
                                                                ||
                                                                    t.TimeOfEntryFrom <= timeSlot.FromTime && t.TimeOfEntryTo >= timeSlot.ToTime);

                    // totalLocalTickets still holds the event-wide count from above. The else
                    // branch resets it so that count is not subtracted from every slot when there
                    // are no local tickets.
                    if (notSyncedLocalTickets is not null && notSyncedLocalTickets.Count > 0) 
                    {
                        totalLocalTickets = timeSlot.ParallelTimeSlot
                                            ? notSyncedLocalTickets.Count(t => t.TimeOfEntryFrom == timeSlot.FromTime &&
                                                                              t.TimeOfEntryTo == timeSlot.ToTime)
                                            : notSyncedLocalTickets.Count(t => t.TimeOfEntryFrom >= timeSlot.FromTime
                                                                               && t.TimeOfEntryFrom < timeSlot.ToTime
                                                                               && t.TimeOfEntryTo > timeSlot.ToTime ||
                                                                               t.TimeOfEntryFrom < timeSlot.FromTime 
                                                                               && t.TimeOfEntryTo > timeSlot.FromTime
                                                                               && t.TimeOfEntryTo <= timeSlot.ToTime ||
                                                                            t.TimeOfEntryFrom >= timeSlot.FromTime 
                                                                               && t.TimeOfEntryTo <= timeSlot.ToTime ||
                                                                            t.TimeOfEntryFrom <= timeSlot.FromTime && t.TimeOfEntryTo >= timeSlot.ToTime);
                    }
                    else
                    {
                        totalLocalTickets = 0;
                    }

                    // Clamped at zero. Capacity 50 with 48 synced and 4 local gives -2, which is
                    // shown as 0.
                    timeSlot.AvailableTickets = timeSlot.TotalAvailableTickets - (totalTickets + totalLocalTickets);
                    if (timeSlot.AvailableTickets < 0)
                        timeSlot.AvailableTickets = 0;
                }
            }
        }

        // Check total available tickets for each ticket type
        if (_ticketBookingViewModel.TicketTypes is { Count: > 0 })
        {
            // IsSoldOut is only ever set to true here and never cleared. A type becomes sold out
            // when synced plus local tickets reach its TotalAvailableTickets, for example 20 + 0
            // against 20.
            foreach (var ticketTypeViewModel in _ticketBookingViewModel.TicketTypes)
            {
                totalTickets = tickets.Count(t => t.TicketTypeId == ticketTypeViewModel.Id);
                totalLocalTickets = notSyncedLocalTickets.Count(t => t.TicketTypeId == ticketTypeViewModel.Id);
                if (totalTickets + totalLocalTickets >= ticketTypeViewModel.TotalAvailableTickets)
                    ticketTypeViewModel.IsSoldOut = true;
            }
        }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Cash and credit card validate addresses with false, while invoice passes true. If
    /// CheckOrderConfirmStatus leaves the order completed, no new payment is taken. Availability is
    /// refreshed and the flow moves straight to ticket printing.
    /// </summary>
    private void BtnCash_Click(object sender, RoutedEventArgs e)
    {
        if (!ValidateOrderAndTicketAddresses(false))
            return;

        CheckOrderConfirmStatus();
        if (_localOrder.IsCompleted)
        {
            BindTicketAvailability();
            ConfirmPrintTickets();
            return;
        }

        PaymentByCash();
    }

    /// <summary>
    /// Same sequence as the cash button, ending in the credit card payment.
    /// </summary>
    private void BtnCreditCard_Click(object sender, RoutedEventArgs e)
    {
        if (!ValidateOrderAndTicketAddresses(false))
            return;

        CheckOrderConfirmStatus();
        if (_localOrder.IsCompleted)
        {
            BindTicketAvailability();
            ConfirmPrintTickets();
            return;
        }

        PaymentByCreditCard();
    }

    /// <summary>
    /// Same sequence as the cash button, but address validation is called with true before
    /// invoicing.
    /// </summary>
    private void BtnInvoice_Click(object sender, RoutedEventArgs e)
    {
        if (!ValidateOrderAndTicketAddresses(true))
            return;

        CheckOrderConfirmStatus();
        if (_localOrder.IsCompleted)
        {
            BindTicketAvailability();
            ConfirmPrintTickets();
            return;
        }

        PaymentByInvoice();
    }

    /// <summary>
    /// Swaps the "add" button grid for the code entry grid and puts the caret in the text box.
    /// </summary>
    private void BtnAddPromoCode_Click(object sender, RoutedEventArgs e)
    {
        gdAddPromoCode.Visibility = Visibility.Collapsed;
        gdNewPromoCode.Visibility = Visibility.Visible;
        txtPromoCode.Focus();
    }

    /// <summary>
    /// The ticket comes from the clicked button's DataContext. If it is not a ticket view model,
    /// the Id is null and the editor opens as it does for customer details.
    /// </summary>
    private void BtnAddTicketDetails_Click(object sender, RoutedEventArgs e)
    {
        var ticketViewModel = (TicketViewModel?)(sender as Button)?.DataContext;
        long? ticketId = ticketViewModel?.Id;
        ShowAddressEditView(ticketId, false, false);
    }

    private void BtnAddCustomerDetails_Click(object sender, RoutedEventArgs e)
    {
        ShowAddressEditView(null, false, false);
    }

    /// <summary>
    /// Does nothing without text or a local order. The shop basket order is ensured before the code
    /// is applied. Ticket types are rebound only when the code unlocked some. The entry UI is
    /// always reset and the order remapped afterwards. Seat details are refreshed only for events
    /// with a zone map.
    /// </summary>
    private void BtnConfirmPromoCode_Click(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrEmpty(txtPromoCode.Text))
            return;

        if (_localOrder == null)
            return;

        CheckAndCreateShopBasketOrder();

        var errorResponse = ApplyPromotionCode(txtPromoCode.Text, out var unlockedPromotionTicketTypesIds);
        if(unlockedPromotionTicketTypesIds != null && unlockedPromotionTicketTypesIds.Any())
            BindSelectedTicketTypes();

        gdAddPromoCode.Visibility = Visibility.Visible;
        gdNewPromoCode.Visibility = Visibility.Collapsed;
        txtPromoCode.Text = "";

        MapLocalOrderToOrderViewModel();

        if (_ticketBookingViewModel?.SelectedEvent?.ZoneMapId > 0)
        {
            SetTicketsSeatDetails();
        }
    }

    /// <summary>
    /// Cancel promo code event handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnCancelAddPromoCode_Click(object sender, RoutedEventArgs e)
    {
        gdAddPromoCode.Visibility = Visibility.Visible;
        gdNewPromoCode.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Ticket types are not bound while the event has slots and the selected slot's Id is 0. The
    /// early return also skips the seat-map visibility update below. Events with a positive
    /// ZoneMapId show the seat map and load its zones.
    /// </summary>
    private void DgEventSelection_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
        var selectedEvent = (EventViewModel?)dgEventSelection.SelectedItem;
        if (selectedEvent == null) return;

        _ticketBookingViewModel.SelectedEvent = selectedEvent;
        BindTimeslots();

        if (_ticketBookingViewModel.TimeSlots?.Count > 0)
        {
            if (_ticketBookingViewModel.SelectedTimeSlot?.Id == 0)
                return;
        }
        BindSelectedTicketTypes();

        if (selectedEvent.ZoneMapId is > 0)
        {
            gdSeatmap.Visibility = Visibility.Visible;
            BindSeatmapZones();
        }
        else
        {
            gdSeatmap.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Switch event button click handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnSwitchEvent_OnClick(object sender, RoutedEventArgs e)
    {
        // Clears the event, ticket types and time-slot selection so another event can be picked.
        // The order itself is left untouched.
        _ticketBookingViewModel.SelectedEvent = new EventViewModel();
        _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
        _ticketBookingViewModel.SelectedTimeSlot = new TimeSlotDefinitionViewModel();
        _ticketBookingViewModel.TimeSlots = new ObservableCollection<TimeSlotDefinitionViewModel>();
    }

    /// <summary>
    /// The code to delete is the clicked button's DataContext. Nothing in the view changes unless
    /// the business logic reports that the code was removed from the order. Ticket types are
    /// rebound only if this code had unlocked any. Zone-mapped events refresh seat details, and
    /// other events refresh the ticket counts per type.
    /// </summary>
    private void BtnDeletePromoCode_Click(object sender, RoutedEventArgs e)
    {
        var promoCode = (string?)(sender as Button)?.DataContext;
        if (string.IsNullOrEmpty(promoCode))
            return;

        if (!_localOrderBusinessLogic.RemovePromotionCode(_localOrder, promoCode))
            return;

        _ticketBookingViewModel.AppliedPromoCodes.Remove(promoCode);
        if(_unlockedPromotionsTicketTypes != null && _unlockedPromotionsTicketTypes.ContainsKey(promoCode))
        {
            _unlockedPromotionsTicketTypes.Remove(promoCode);
            BindSelectedTicketTypes();
        }

        MapLocalOrderToOrderViewModel();
        if (_ticketBookingViewModel.SelectedEvent.ZoneMapId > 0)
        {
            SetTicketsSeatDetails();
        }
        else
        {
            UpdateNumberOfTicketsCountInTicketType();
        }
    }
    /// <summary>
    /// Returns from the address editor to the booking view and maps the entered additional field
    /// values onto the ticket types. The back button does the same return without mapping.
    /// </summary>
    private void TicketBookingAddressView_SaveAddressButtonClick(object sender, EventArgs e)
    {
        _pcClientWindow?.ShowTopBar();
        ShowMultipleTicketBookingView();
        MapAdditionalFieldValuesToTicketType();
    }

    private void TicketBookingAddressView_BackButtonClick(object sender, EventArgs e)
    {
        _pcClientWindow?.ShowTopBar();
        ShowMultipleTicketBookingView();
    }

    #endregion

    #region Event Handlers


    /// <summary>
    /// Confirms only when the paid amount covers the order total and the popup's total still equals
    /// the order's current total. With a total of 40, paying 50 stores 50 as PaidMoney and
    /// confirms. Paying 30, or a total changed to 45 since the popup opened, does nothing.
    /// </summary>
    private void PaymentByCashConfirmationPopup_ConfirmPaymentButtonClick(object sender, CashPaymentEventArgs e)
    {
        var totalAmount = ((IOrder)_localOrder).TotalAmount;
        if (e.PaidAmount >= totalAmount && totalAmount == e.TotalAmount)
        {
            _localOrder.PaidMoney = e.PaidAmount;
            ConfirmOrder();
        }
    }

    private void PaymentByInvoiceConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        ConfirmOrder();
    }

    /// <summary>
    /// Needs an order Id that has a shop basket order. Payment starts only when PayTec pairing
    /// details are present; otherwise a localized pairing message is shown instead.
    /// </summary>
    private void PaymentByCreditCardConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        if (_localOrder?.OrderId == null)
            return;

        if(!_localOrderBusinessLogic.IsExistShopBasketOrder(_localOrder.OrderId.Value))
            return;

        if (_paytecPairDetails != null)
        {
            if (_localOrder?.OrderId != null)
            {
                PayWithPayTec(sender, null);
            }
        }
        else
        {
            _msgBox.ShowDialog(_resourceManager.GetString("ParingDetailsMissing"));
            return;
        }

    }

    #endregion

    #region BadgePrintConfirmationPopup

    /// <summary>
    /// Waits synchronously for the abort call on the UI thread. The information popup is closed in
    /// both cases, and the cancellation message appears only when the abort returns true.
    /// </summary>
    private void Payment_CancelButtonClick(object sender, EventArgs e)
    {

        var result = Task.Run(() => _paytecApiHelper.AbortPayment(_paytecPairDetails.AccessToken, _localOrder.OrderId.Value)).Result;
        if (result)
        {
            _informationPopup.CloseDialog();
            _msgBox.ShowDialog(_resourceManager.GetString("PaymentCancelled"));
        }
        else
        {
            _informationPopup.CloseDialog();
        }
    }

    /// <summary>
    /// First link of the post-payment chain: print tickets, then ask about the PDF. The No handler
    /// skips printing and asks about the PDF.
    /// </summary>
    private void TicketPrintConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        PrintTickets();
        ConfirmPrintTicketsPdf();
    }

    /// <summary>
    /// Badge step: print badges if confirmed, then go on to the receipt question either way.
    /// </summary>
    private void BadgePrintConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        PrintBadges();
        ConfirmPrintReceipt();
    }

    /// <summary>
    /// Final link: checks in the tickets if confirmed. Either answer ends by starting a new local
    /// order.
    /// </summary>
    private void ScanLogConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        CheckInTickets();
        CreateNewLocalOrder();
    }

    #endregion

    #region ConfirmationPopup

    /// <summary>
    /// Declining the PDF skips straight to the badge question.
    /// </summary>
    private void TicketPdfPrintConfirmationPopup_NoButtonClick(object sender, EventArgs e)
    {
        ConfirmPrintBadges();
    }

    /// <summary>
    /// Produces the ticket PDF, then moves on to badges.
    /// </summary>
    private void TicketPdfPrintConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        PrintTicketsPdf();
        ConfirmPrintBadges();
    }
    private void TicketPrintConfirmationPopup_NoButtonClick(object sender, EventArgs e)
    {
        ConfirmPrintTicketsPdf();
    }
    private void ScanLogConfirmationPopup_NoButtonClick(object sender, EventArgs e)
    {
        CreateNewLocalOrder();
    }
    private void ReceiptPrintConfirmationPopup_NoButtonClick(object sender, EventArgs e)
    {
        ConfirmCheckInTickets();
    }
    private void BadgePrintConfirmationPopup_NoButtonClick(object sender, EventArgs e)
    {
        ConfirmPrintReceipt();
    }
    /// <summary>
    /// Prints the receipt, then asks about check-in, as the No path does without printing.
    /// </summary>
    private void ReceiptPrintConfirmationPopup_OkButtonClick(object sender, EventArgs e)
    {
        PrintOrderReceipt();
        ConfirmCheckInTickets();
    }

    private void ClearTicketsPopupUp_NoButtonClick(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Awaits removal of every ticket currently in the order, passing the order's whole ticket
    /// collection to TicketItemRemovedFunc.
    /// </summary>
    private async void ClearTicketsPopupUp_OkButtonClick(object sender, EventArgs e)
    {
        await TicketItemRemovedFunc(_ticketBookingViewModel.Order.Tickets);
    }

    #endregion

    #region Single ticket booking
    /// <summary>
    /// Ignored unless the view is in single-ticket mode. Mirrors the grid selection, but clears
    /// TicketTypes while a slot with a nonzero Id is still needed, so the combo box shows no types
    /// from a previous event.
    /// </summary>
    private void CmbSingleTicketEvents_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!IsSingleTicketBooking) return;

        var selectedEvent = (EventViewModel?)cmbSingleTicketEvents.SelectedItem;
        if (selectedEvent == null) return;

        _ticketBookingViewModel.SelectedEvent = selectedEvent;
        BindTimeslots();

        if (_ticketBookingViewModel.TimeSlots?.Count > 0)
        {
            if (_ticketBookingViewModel.SelectedTimeSlot?.Id == 0)
            {
                _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
                return;
            }
        }

        BindSelectedTicketTypes();
    }

    /// <summary>
    /// Each ticket-type change recomputes the single-ticket order details.
    /// </summary>
    private async void CmbSingleTicketTicketTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        SetSingleTicketModeDetails();
    }

    /// <summary>
    /// In single-ticket mode the address view saves and validates in one awaited call, with false
    /// for cash and credit card. Unlike the multi-ticket buttons, there is no completed-order check
    /// before paying.
    /// </summary>
    private async void BtnSingleTicketCash_Click(object sender, RoutedEventArgs e)
    {
        var isValid = await _ticketBookingAddressView.SaveSingleTicketAddress(false);
        if (!isValid)
            return;

        PaymentByCash();
    }

    private async void BtnSingleTicketCreditCard_Click(object sender, RoutedEventArgs e)
    {
        var isValid = await _ticketBookingAddressView.SaveSingleTicketAddress(false);
        if (!isValid)
            return;

        PaymentByCreditCard();
    }

    private async  void BtnSingleTicketInvoice_Click(object sender, RoutedEventArgs e)
    {
        // The invoice path passes true to the address save, matching the multi-ticket invoice
        // validation.
        var isValid = await _ticketBookingAddressView.SaveSingleTicketAddress(true);
        if (!isValid)
            return;

        PaymentByInvoice();
    }

    /// <summary>
    /// Replaces the ticket-type selection with the promo code entry.
    /// </summary>
    private void BtnAddSingleTicketPromoCode_Click(object sender, RoutedEventArgs e)
    {
        gdSingleTicketPromoCode.Visibility = Visibility.Visible;
        gdSingleTicketTicketTypeSelection.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Single-ticket mode keeps at most one code. The first applied code must be removed before the
    /// new one is applied, and if that removal fails the new code is not applied and the entry grid
    /// stays open.
    /// </summary>
    private void BtnConfirmSingleTicketPromoCode_Click(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrEmpty(txtSingleTicketPromoCode.Text))
            return;

        if (_localOrder == null)
            return;

        CheckAndCreateShopBasketOrder();

        if(_ticketBookingViewModel.AppliedPromoCodes.Count > 0)
        {
            if (string.IsNullOrEmpty(_ticketBookingViewModel.AppliedPromoCodes[0]))
                return;

            if (!_localOrderBusinessLogic.RemovePromotionCode(_localOrder, _ticketBookingViewModel.AppliedPromoCodes[0]))
                return;

            _ticketBookingViewModel.AppliedPromoCodes.Clear();
        }
        var errorResponse = ApplyPromotionCode(txtSingleTicketPromoCode.Text, out var unlockedPromotionTicketTypesIds);
        MapLocalOrderToOrderViewModel();
        txtSingleTicketPromoCode.Text = "";
        gdSingleTicketPromoCode.Visibility = Visibility.Collapsed;
        gdSingleTicketTicketTypeSelection.Visibility = Visibility.Visible;
    }

    private void BtnCancelSingleTicketAddPromoCode_Click(object sender, RoutedEventArgs e)
    {
        gdSingleTicketPromoCode.Visibility = Visibility.Collapsed;
        gdSingleTicketTicketTypeSelection.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Acts on the first applied code only. The list is cleared and the order remapped only after
    /// the business logic confirms the removal.
    /// </summary>
    private void BtnDeleteSingleTicketPromoCode_Click(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrEmpty(_ticketBookingViewModel.AppliedPromoCodes[0]))
            return;

        if (!_localOrderBusinessLogic.RemovePromotionCode(_localOrder, _ticketBookingViewModel.AppliedPromoCodes[0]))
            return;

        _ticketBookingViewModel.AppliedPromoCodes.Clear();
        MapLocalOrderToOrderViewModel();
    }
    #endregion

    #region Seatmap
    /// <summary>
    /// Ignores a null selection or a reselection of the current zone. The seat map size is
    /// recomputed only when the zone actually changes.
    /// </summary>
    private void CmbSeatmapZones_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var zoneViewModel = (ZoneViewModel)cmbSeatmapZones.SelectedItem;

        if (zoneViewModel == null || zoneViewModel.Id == _ticketBookingViewModel.Seatmap.SelectedZone.Id)
            return;

        _ticketBookingViewModel.Seatmap.SelectedZone = zoneViewModel;
        SetSeatmapWidthAndHeight();
    }

    #endregion

}
