/*
 * Handles the steps that follow a sale at this point-of-sale view, and also fills the list of
 * ticket types that can be booked. After a sale the steps run in a fixed chain: ticket print,
 * ticket PDF, badge print, receipt print, check-in, and then a fresh local order. Each step reads
 * its workflow value from _pcClientSettings: "automatic" runs the action and calls the next step,
 * "manual" only shows that step's confirmation popup and calls nothing further here, and any other
 * value skips the action but still moves on. TicketBookingView_Loaded sets _pcClientSettings, so
 * it has to run before the chain starts. BindSelectedTicketTypes fills _ticketTypes, which
 * CheckInTickets later reads.
 */
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Printing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Model.Interfaces.Extensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Print;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.TicketBooking;

public partial class TicketBookingView : UserControl
{
    /// <summary>
    /// Builds the receipt from _localOrder in three parts: localized labels and totals, one view
    /// model per ticket, and a sort of those view models. It then prints straight to the configured
    /// receipt printer. Any exception is passed to the application's unhandled-exception logger
    /// instead of being rethrown.
    /// </summary>
    private void PrintOrderReceipt()
    {
        try
        {
            var orderPrice = ((IOrder)_localOrder).TotalAmount;
            // Fees are the delivery/payment fee plus the optional insurance, POS charge and
            // climate amounts, where null counts as 0. For example, 1.50 + null + 0.30 + 0.20 +
            // 0.04 gives 2.04.
            var totalFee = _localOrder.DeliverPaymentFee + (_localOrder.TotalInsuranceAmount ?? 0) + (_localOrder.TotalPosCharge ?? 0) + (_localOrder.ClimatePartnerAmountWithoutVat ?? 0) + (_localOrder.ClimatePartnerVat ?? 0);

            var paymentMethodType = "";
            // Only these three payment types have a localized resource name; all others print the
            // description the basket shows for them.
            if (_localOrder.PaymentMethodId == (int)PaymentTypeEnum.Paypal || _localOrder.PaymentMethodId == (int)PaymentTypeEnum.Stripe || _localOrder.PaymentMethodId == (int)PaymentTypeEnum.Alipay)
            {
                // The resource key is the enum member's name, so the resources need an entry
                // spelled exactly like each of these three members.
                paymentMethodType = _resourceManager.GetString(((PaymentTypeEnum)_localOrder.PaymentMethodId).ToString());
            }
            else
            {
                paymentMethodType = _ticketBookingViewModel.Order.PaymentMethod;
            }

            var imagePath = _templateImagePath + "receiptHeader.jpeg";

            // Change to hand back. It is 0 when nothing was paid in cash (null or not positive).
            // For example, 50.00 paid on an order of 42.30 gives 7.70.
            var cashBalance = _localOrder.PaidMoney == null || _localOrder.PaidMoney <= 0
                ? 0
                : _localOrder.PaidMoney.Value - orderPrice;

            // The keys are the @-placeholders that the receipt template fills in, and all amounts
            // are rounded and formatted as "0.00". A negative PaidMoney picks the "Given" label;
            // null or non-negative picks "CashPaid", because a lifted null < 0 is false. A null
            // PaymentMethodId is printed as "5". The order total adds the voucher back, so 42.30
            // with a 10.00 voucher prints 52.30.
            var ticketsAndTotalPaymentData = new Hashtable
            {
                {"@mainHeading", _resourceManager.GetString("Receipt")},
                {"@textCode", _resourceManager.GetString("Code")},
                {"@textInvoiceNumber", _resourceManager.GetString("Order")},
                {"@textOrderDate", _resourceManager.GetString("DateAndTime")},
                {"@textStation", _resourceManager.GetString("Station")},
                {"@textVat", _resourceManager.GetString("Vat")},
                {"@textIncludeVat", _resourceManager.GetString("IncludeVat")},
                {"@textTotalAmount", _resourceManager.GetString("TotalAmount")},
                {"@textOrganizer", _resourceManager.GetString("Organizer")},
                {"@textAdditionalCost", _resourceManager.GetString("AdditionalCost")},
                {"@textPaymentMethod", _resourceManager.GetString("PaymentMethod")},
                {"@textNet", _resourceManager.GetString("Net")},
                {"@textGross", _resourceManager.GetString("Gross")},
                {"@textReduced", _resourceManager.GetString("Reduced")},
                {"@textCashPaid", _resourceManager.GetString(_localOrder.PaidMoney < 0 ? "Given" : "CashPaid")},
                {"@textCashBalance", _resourceManager.GetString("CashBalance")},
                {"@textVoucher", _resourceManager.GetString("Voucher")},
                {"@textOrderTotal", _resourceManager.GetString("Total")},
                {"@organizerName", _ticketBookingViewModel.SelectedEvent.OrganizerNameOnTicket},
                {"@invoiceNumber",_localOrder.InvoiceNr},
                {"@orderDate", _localOrder.DateCreated.ToString("dd.MM.yyyy HH:mm")},
                {"@currency", _localOrder.Currency},
                {"@orderPrice", Math.Round(orderPrice, 2).ToString("0.00")},
                {"@totalFee", Math.Round(totalFee, 2).ToString("0.00")},
                {"@prirerixVat", _prirerixVatNumber},
                {"@stationId", _stationId},
                {"@organizerVatNumber", _ticketBookingViewModel.SelectedEvent.VATNumber ?? "-" },
                {"@headerImage", imagePath},
                {"@paymentMethod", paymentMethodType },
                {"@hidePrirerixLogo", _printerSettings?.HidePrirerixLogoOnReceipt ?? false },
                {"@cashPaid", Math.Round(_localOrder.PaidMoney ?? 0, 2).ToString("0.00")},
                {"@cashBalance", Math.Round(cashBalance, 2).ToString("0.00")},
                {"@paymentMethodId",   _localOrder.PaymentMethodId?.ToString() ?? "5"},
                {"@voucherAmount", Math.Round(_localOrder.VoucherAmount ?? 0, 2).ToString("0.00")},
                {"@totalOrderPrice", Math.Round((_localOrder.VoucherAmount ?? 0) + orderPrice, 2).ToString("0.00")}
            };

           
            //Tickets Data
            var ticketReceiptViewModels = new List<TicketReceiptViewModel>();

            // Distinct ids mean each ticket type is looked up only once, no matter how many
            // tickets share it.
            var ticketTypeIds = _localOrder.LocalTickets.Select(lt => lt.TicketTypeId).Distinct().ToList();

            var ticketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(ticketTypeIds, true);

            foreach (var localTicket in _localOrder.LocalTickets)
            {
                // If a ticket's type is not found, the ticket still prints, but with an empty
                // event name, a null type name, and 0 for its event id and sort order.
                var ticketType = ticketTypes.ContainsKey(localTicket.TicketTypeId) ? ticketTypes[localTicket.TicketTypeId] : null;


                var eventName = "";
                if (ticketType != null)
                {
                    eventName = _ticketBookingViewModel.Events?.FirstOrDefault(e => e.Id == ticketType.EventId)?.Name ?? "";
                }

                // When no language is selected (0 or less), German is used. It is passed only as
                // the fallback argument; the first argument is still the raw cast value.
                var languageId = _selectedLanguageId > 0
                    ? (LanguageEnum)_selectedLanguageId
                    : LanguageEnum.German;

                // Only looked up when the type has at least one info entry, so a type with no
                // infos prints no name.
                var ticketTypeInfo = ticketType?.TicketTypeInfos?.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id, languageId)
                    : null;

                // Puts a dot after every four characters and then trims the dot at the end.
                // "ABCDEFGHIJ" becomes "ABCD.EFGH.IJ", and "ABCDEFGH" becomes "ABCD.EFGH." and
                // then "ABCD.EFGH". A null or empty key gives a null code.
                var uniqueKey = string.IsNullOrEmpty(localTicket.UniqueKey)
                    ? null
                    : Regex.Replace(
                        localTicket.UniqueKey,
                        ".{4}",
                        "$0.")
                        .TrimEnd('.');

                // OriginalPrice here is the ticket price minus its VAT. Discount is the type price
                // minus the original net price. When the calculation status is set and is not
                // Normal, the overhead amount and its VAT (null counts as 0) are also subtracted
                // from that net price first. For example, a type price of 20, an original price of
                // 18 and an original VAT of 3 with Normal status give 20 − 15 = 5.
                var ticketReceiptViewModel = new TicketReceiptViewModel
                {
                    EventName = eventName,
                    TicketTypeName = ticketTypeInfo?.Name,
                    Currency = _localOrder.Currency,
                    Price = Math.Round(localTicket.Price ?? 0, 2),
                    OriginalPrice = Math.Round((localTicket.Price ?? 0) - (localTicket.Vat ?? 0), 2),
                    VatPercentage = Math.Round(localTicket.TicketVATPercentage ?? 0, 2),
                    VatAmount = Math.Round(localTicket.Vat ?? 0, 2),
                    Code = uniqueKey,
                    SortOrder = ticketType?.SortOrder ?? 0,
                    EventId = ticketType?.EventId ?? 0,
                    Discount = (localTicket.TicketTypePrice ?? 0) - ((localTicket.OriginalPrice - localTicket.OriginalVat) - (localTicket.OverheadCalculationStatus == null || localTicket.OverheadCalculationStatus == (int)OnlineEventOrderCalculationTypeEnum.Normal ? 0 : ((localTicket.OverheadAmount + localTicket.OverheadVatAmount) ?? 0))),
                    TicketTypePrice = localTicket.TicketTypePrice ?? 0,
                };

                ticketReceiptViewModels.Add(ticketReceiptViewModel);
            }

            // Groups the lines by event, then by the ticket type's sort order, then by price, so
            // the receipt lists each event's tickets together.
            ticketReceiptViewModels = ticketReceiptViewModels.OrderBy(t => t.EventId).ThenBy(t => t.SortOrder).ThenBy(t => t.Price).ToList();

            var receiptPrinter = _printerSettings?.ReceiptPrinter;
            // Without a receipt printer name nothing is printed, even though the receipt data has
            // already been built.
            if (string.IsNullOrEmpty(receiptPrinter))
            {
                return;
            }

            // The dialog is never shown. Its queue is set to the named printer on the local print
            // server, so PrintDocument sends the job straight there.
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;

            //Selecting Desired Printer
            printDialog.PrintQueue = new PrintQueue(new PrintServer(), receiptPrinter);

            //Getting fixed page
            DocumentPaginator document;
            // The printer logic merges the template, the ticket lines and the placeholder table
            // into a paginator that is ready to print.
            document = _printerBusinessLogic.GetReceipt("Template/Receipt/ReceiptTemplate.xaml", ticketReceiptViewModels, ticketsAndTotalPaymentData);

            //Finally Printing
            printDialog.PrintDocument(document, "Printing Receipt");

        }
        catch (Exception ex)
        {
            ((App)Application.Current).LogUnhandledException(ex, "Application.Current.DispatcherUnhandledException");
        }
    }

    /// <summary>
    /// Does nothing unless the order exists, has a ticket list and is completed. Orders with a
    /// positive OrderId are checked in through the scan log with each ticket's event and the
    /// organizer. All other orders check in every ticket through the offline path.
    /// </summary>
    private void CheckInTickets()
    {
        if (_localOrder?.LocalTickets == null || !_localOrder.IsCompleted)
        {
            return;
        }

        if (_localOrder.OrderId > 0)
        {
            foreach (var localTicket in _localOrder.LocalTickets)
            {
                // _ticketTypes only holds the types of the event loaded by
                // BindSelectedTicketTypes. A ticket whose type is not there is skipped here, while
                // the offline branch below has no such filter.
                var ticketType = _ticketTypes.ContainsKey(localTicket.TicketTypeId) ? _ticketTypes[localTicket.TicketTypeId] : null;
                if (ticketType == null)
                {
                    continue;
                }

                _scanLogBusinessLogic.CheckInLocalTicket(localTicket, ticketType.EventId, _selectedEventOrganizerId);
            }
        }
        else
        {
            foreach (var localTicket in _localOrder.LocalTickets)
            {
                _localTicketBusinessLogic.CheckInLocalTicketOffline(localTicket);
            }
        }
    }

    /// <summary>
    /// A null ticket-print setting counts as automatic. Printing is followed by the PDF step, and a
    /// setting that is neither automatic nor manual skips printing but still goes on to the PDF
    /// step.
    /// </summary>
    private void ConfirmPrintTickets()
    {
        if (_pcClientSettings.TicketBookingPrintTicket == null || _pcClientSettings.TicketBookingPrintTicket == (int)PcClientWorkFlowEnum.Automaltically)
        {
            PrintTickets();
            ConfirmPrintTicketsPdf();
        }
        else if (_pcClientSettings.TicketBookingPrintTicket == (int)PcClientWorkFlowEnum.Manually)
        {
            _ticketPrintConfirmationPopup.ShowConfirmation(_resourceManager.GetString("TicketPrintConfirmation"), _resourceManager.GetString("TicketPrintConfirmationMessage"));
        }
        else
        {
            ConfirmPrintTicketsPdf();
        }
    }
        
    private void ConfirmPrintTicketsPdf()
    {
        // Unlike the other steps, a null PDF setting is not treated as automatic. It falls through
        // to the last branch, which skips the PDF and goes to badges.
        if (_pcClientSettings.TicketBookingPrintTicketPdf == (int)PcClientWorkFlowEnum.Automaltically)
        {
            PrintTicketsPdf();
            ConfirmPrintBadges();
        }
        else if (_pcClientSettings.TicketBookingPrintTicketPdf == (int)PcClientWorkFlowEnum.Manually)
        {
            _ticketPdfPrintConfirmationPopup.ShowConfirmation(_resourceManager.GetString("TicketPdfOpenConfirmation"), _resourceManager.GetString("TicketPdfOpenConfirmationMessage"));
        }
        else
        {
            ConfirmPrintBadges();
        }
    }

    private void ConfirmPrintReceipt()
    {
        // A null setting prints the receipt. Printing returns quietly when no printer is set, so
        // check-in still follows.
        if (_pcClientSettings.TicketBookingPrintReceipt == null || _pcClientSettings.TicketBookingPrintReceipt == (int)PcClientWorkFlowEnum.Automaltically)
        {
            PrintOrderReceipt();
            ConfirmCheckInTickets();
        }
        else if (_pcClientSettings.TicketBookingPrintReceipt == (int)PcClientWorkFlowEnum.Manually)
        {
            _receiptPrintConfirmationPopup.ShowConfirmation(_resourceManager.GetString("ReceiptConfirmation"), _resourceManager.GetString("ReceiptConfirmationMessage"));
        }
        else
        {
            ConfirmCheckInTickets();
        }
    }

    private void ConfirmPrintBadges()
    {
        // A null badge setting counts as automatic, and badges are followed by the receipt step.
        if (_pcClientSettings.TicketBookingPrintBadge == null || _pcClientSettings.TicketBookingPrintBadge == (int)PcClientWorkFlowEnum.Automaltically)
        {
            PrintBadges();
            ConfirmPrintReceipt();
        }
        else if (_pcClientSettings.TicketBookingPrintBadge == (int)PcClientWorkFlowEnum.Manually)
        {
            _badgePrintConfirmationPopup.ShowConfirmation(_resourceManager.GetString("BadgePrintConfirmation"), _resourceManager.GetString("BadgePrintConfirmationMessage"));
        }
        else
        {
            ConfirmPrintReceipt();
        }
    }

    private void ConfirmCheckInTickets()
    {
        // This is the last step. Every branch except manual ends by starting a new local order,
        // which readies the view for the next sale.
        if (_pcClientSettings.TicketBookingMarkAsEntered == null || _pcClientSettings.TicketBookingMarkAsEntered == (int)PcClientWorkFlowEnum.Automaltically)
        {
            CheckInTickets();
            CreateNewLocalOrder();
        }
        else if (_pcClientSettings.TicketBookingMarkAsEntered == (int)PcClientWorkFlowEnum.Manually)
        {
            _scanLogConfirmationPopup.ShowConfirmation(_resourceManager.GetString("CheckinConfirmation"), _resourceManager.GetString("CheckinConfirmationMessage"));
        }
        else
        {
            CreateNewLocalOrder();
        }
    }

    private void TicketBookingView_Loaded(object sender, RoutedEventArgs e)
    {
        var loggedInUserId = _userSettingBusinessLogic.GetLoggedInUserId();
        // Settings are stored per login user as JSON text.
        var loginUserPCClientSettings = _loginUserPCClientSettingsBusinessLogic.GetLoginUserPCClientSettingsByLoginUserId(loggedInUserId);

        // If there is no settings record or its text is empty, default settings are used, so later
        // null checks on the workflow values treat those steps as their null case.
        if (loginUserPCClientSettings != null && !string.IsNullOrEmpty(loginUserPCClientSettings.SettingsText))
        {
            _pcClientSettings = JsonSerializer.Deserialize<PCClientSettings>(loginUserPCClientSettings.SettingsText);
        }
        else
        {
            _pcClientSettings = new PCClientSettings();
        }

        _userSettingBusinessLogic.GetSelectedOrganizerId();

        // Printer settings are needed by the receipt print, and the screen setup comes after the
        // client settings are known.
        GetPrinterSettings();
        SetTicketBookingScreen();
    }

    private void BindSelectedTicketTypes()
    {
        // The list is cleared, and availability is not bound, when there is no event, the event id
        // is 0, or time slots exist but none is selected.
        if (_ticketBookingViewModel.SelectedEvent == null || _ticketBookingViewModel.SelectedEvent?.Id == 0 || (_ticketBookingViewModel.TimeSlots?.Count > 0 && _ticketBookingViewModel.SelectedTimeSlot?.Id == 0))
        {
            _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
            return;
        }

        var eventId = _ticketBookingViewModel.SelectedEvent.Id;
        // When the event has no ticket-type calculation entry, TryGetValue leaves
        // _eventCalculationDefinition at its default value.
        _eventCalculationDefinitionBusinessLogic.GetEventCalculationsByEvent(new Dictionary<int, int> { { eventId, _selectedEventOrganizerId } }, (int)CalculationTypeEnum.TicketType)
             .TryGetValue(eventId, out _eventCalculationDefinition);
        _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
        _ticketTypes = _ticketTypeBusinessLogic.GetTicketTypesOfEvent(new List<int> { eventId }, true);
        // With no ticket types the method returns with an empty list and skips
        // BindTicketAvailability.
        if (!_ticketTypes.Any())
        {
            return;
        }

        // The currency is taken from whichever type comes first in the dictionary.
        _defaultCurrency = _ticketTypes.Values.First().Currency;
        var ticketTypeIdsInTemplate = _ticketTypes.Keys.ToList();
        if (_ticketBookingViewModel.SelectedTimeSlot?.Id > 0)
        {
            if (_ticketBookingViewModel.TimeSlotTicketTypes?.Count > 0)
            {
                // Narrows the list to the types linked to the selected slot. If none are linked,
                // the list is empty, and the Count > 0 test further down then applies no slot
                // filter.
                ticketTypeIdsInTemplate =
                    _ticketBookingViewModel.TimeSlotTicketTypes.Where(t =>
                        t.TimeSlotDefinitionId == _ticketBookingViewModel.SelectedTimeSlot.Id)
                        .Select(tstt => tstt.TicketTypeId)
                        .ToList();
            }
        }

        var eventEntity = _eventBusinessLogic.GetEventById(eventId, false, false, false);
        var pointOfSaleInfo = _pointOfSaleBusinessLogic.GetPointOfSaleById(_pointOfSaleId, false);
        var allTicketTypeIds = _ticketTypes.Keys.ToList();
        var unlockedPromoTicketByTicketTypeId = _unlockedPromotionTicketTypeBusinessLogic.GetUnlockedByPromotionTicketTypesByTicketTypeIds(allTicketTypeIds);
        var pointOfSalesByTicketTypeId = _ticketTypeByPointOfSaleBusinessLogic.GetTicketTypePointOfSaleIdsByTicketTypeIds(allTicketTypeIds);
        // Each type must pass, in order: the promotion rule, bookability at this point of sale,
        // the time-slot filter, and finally the user-selection filter.
        foreach (var ticketType in _ticketTypes.Values)
        {
            //i.e. 25% Promotion is checked so don't remove unlock ticket 25 from table
            var shouldHide = false;
            foreach (var ticketTypeIds in _unlockedPromotionsTicketTypes.Values)
            {
                if (!ticketTypeIds.Contains(ticketType.Id))
                {
                    continue;
                }

                shouldHide = true;
                break;
            }

            // A type that can be unlocked by a promotion is shown only when it appears in one of
            // the entries of _unlockedPromotionsTicketTypes, which is what sets shouldHide here.
            // Otherwise the type is left out.
            if (unlockedPromoTicketByTicketTypeId.ContainsKey(ticketType.Id) && !shouldHide)
            {
                continue;
            }

            var pointOfSaleIds = new List<int>();
            // When no point-of-sale assignment exists for the type, IsBookable receives an empty
            // list.
            if (pointOfSalesByTicketTypeId != null && pointOfSalesByTicketTypeId.ContainsKey(ticketType.Id))
            {
                pointOfSaleIds = pointOfSalesByTicketTypeId[ticketType.Id];
            }
            if (!ticketType.IsBookable(eventEntity, pointOfSaleInfo, pointOfSaleIds))
            {
                continue;
            }

            if (_ticketBookingViewModel.SelectedTimeSlot?.Id > 0 && ticketTypeIdsInTemplate?.Count > 0 && !ticketTypeIdsInTemplate.Contains(ticketType.Id))
            {
                continue;
            }

            var ticketTypeViewModel = new TicketTypeViewModel(
                ticketType, 
                _selectedLanguageId, 
                0, 
                0, 
                0, 
                0,
                _ticketBookingViewModel.SelectedEvent.NoVatOnCommission);
            // If the user's earlier selection contains any type of this event, only the selected
            // types are listed. If it contains none, the selection is ignored and every type that
            // passed the filters is listed.
            if (_userSelectedTicketTypeIds != null && _userSelectedTicketTypeIds.Count > 0 && _userSelectedTicketTypeIds.Any(tt => _ticketTypes.Keys.ToList().Contains(tt)))
            {
                if (_userSelectedTicketTypeIds.Contains(ticketType.Id))
                {
                    _ticketBookingViewModel.TicketTypes.Add(ticketTypeViewModel);
                }
            }
            else
            {
                _ticketBookingViewModel.TicketTypes.Add(ticketTypeViewModel);
            }
        }

        // Sorts by SortOrder with Id as the tie-breaker so the order is stable, and availability
        // is then bound for the final list.
        if (_ticketBookingViewModel?.TicketTypes?.Count > 0)
        {
            _ticketBookingViewModel.TicketTypes =
                new ObservableCollection<TicketTypeViewModel>(
                    _ticketBookingViewModel.TicketTypes.OrderBy(tt => tt.SortOrder).ThenBy(tt => tt.Id));
        }

        BindTicketAvailability();
    }
}
