/*
 * Code-behind for the ticket-sales settings screen. It loads the logged-in user's stored client
 * settings from JSON into a view model and saves them back whenever a payment-method checkbox
 * changes. It pairs, re-activates and removes a card terminal through PaytecApiHelper, and prints
 * a cash-register report for a chosen date range. BindTicketSalesSettings must run before the
 * other handlers, because it fills the settings record, the terminal list, and the station, user,
 * language and printer values they read. The Loaded handler caches the hosting PCClientWindow, so
 * that pairing and deletion can first disconnect the current terminal.
 */
using System;
using System.Collections;
using System.Resources;
using System.Windows;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Windows.Controls;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Settings.TicketSalesSettings;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.ViewModels.Extensions.TicketSalesSettings;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Resources.Settings.TicketSalesSettings;
using Prirerix.PCClient.Views.Common;
using System.Printing;
using System.Text;
using System.Text.Json;
using Newtonsoft.Json;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Extensions;

namespace Prirerix.PCClient.Views.Settings;

public partial class TicketSalesSettingsView
{
    private readonly HttpClient _client = new();
    private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
    private readonly ILocalOrderBusinessLogic _localOrderBusinessLogic;
    private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;
    private readonly IPrinterBusinessLogic _printerBusinessLogic;
    private readonly TicketSalesSettingsViewModel _ticketSalesSettingsViewModel;
    private readonly IOrganizerCancelledTicketBusinessLogic _organizerCancelledTicketBusinessLogic;
    /// <summary>
    /// The stored settings record for the logged-in user. It is replaced on each
    /// BindTicketSalesSettings, and its SettingsText is rewritten from _pcClientSettings on every
    /// save.
    /// </summary>
    private LoginUserPCClientSettings _loginUserPCClientSettings;
    /// <summary>
    /// The deserialized form of SettingsText. Checkbox changes copy the view model into it before
    /// it is serialized back.
    /// </summary>
    private PCClientSettings _pcClientSettings;
    private readonly string _defaultCurrency = ConfigurationManager.AppSettings.Get("DefaultCurrency");
    /// <summary>
    /// Source for the terminal list shown in the view. AddCreditCardTerminal replaces it with one
    /// entry, and deletion removes entries from it in place.
    /// </summary>
    private IList<CreditCardTerminal> _creditCardTerminals;
    private readonly MsgBox _msgBox;
    private PrinterSettings _printerSettings;
    private string _stationId;
    private string _userName;
    /// <summary>
    /// Cast to LanguageEnum to pick the terminal display language and the localized ticket type
    /// names on the report.
    /// </summary>
    private int _selectedLanguageId;
    private readonly ITicketTypeBusinessLogic _ticketTypeBusinessLogic;
    /// <summary>
    /// Stays null until Loaded finds a hosting PCClientWindow. While it is null, pairing and
    /// deletion skip the terminal disconnect.
    /// </summary>
    private PCClientWindow _pcClientWindow;
    private readonly string _paytecBaseUrl;

    /// <summary>
    /// Looks up message texts and report labels from the TicketSalesSettings resources.
    /// </summary>
    private readonly ResourceManager _resourceManager = new(typeof(TicketSalesSettings));
    #region Constructor

    public TicketSalesSettingsView(IUserSettingBusinessLogic userSettingBusinessLogic,
        ILoginUserPCClientSettingsBusinessLogic loginUserPCClientSettingsBusinessLogic,
        ILocalOrderBusinessLogic localOrderBusinessLogic,
        ITicketTypeBusinessLogic ticketTypeBusinessLogic,
        IPrinterBusinessLogic printerBusinessLogic,
        IOrganizerCancelledTicketBusinessLogic organizerCancelledTicketBusinessLogic)
    {
        InitializeComponent();
        // Lower-cased once here, so every PaytecApiHelper.GetInstance call in this view gets the
        // same base URL string.
        _paytecBaseUrl = ConfigurationManager.AppSettings.Get("PaytecBaseUrl")!.ToLower();

        _userSettingBusinessLogic = userSettingBusinessLogic;
        _loginUserPCClientSettingsBusinessLogic = loginUserPCClientSettingsBusinessLogic;
        _localOrderBusinessLogic = localOrderBusinessLogic;
        _printerBusinessLogic = printerBusinessLogic;
        _ticketTypeBusinessLogic = ticketTypeBusinessLogic;
        _organizerCancelledTicketBusinessLogic = organizerCancelledTicketBusinessLogic;

        // The view model is created here and set as DataContext, so PairingCode, the cash-register
        // dates and CreditCardTerminals bind to this instance.
        _ticketSalesSettingsViewModel = new TicketSalesSettingsViewModel();
        DataContext = _ticketSalesSettingsViewModel;
        _msgBox = MsgBox.Instance;
    }
    #endregion

    #region EventHandlers

    /// <summary>
    /// Loaded can fire more than once, so the window is only resolved while the field is still
    /// null. The 'as' cast leaves it null when the host is not a PCClientWindow.
    /// </summary>
    private void TicketSalesSettingsView_OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_pcClientWindow == null)
        {
            _pcClientWindow = Window.GetWindow(this) as PCClientWindow;
        }
    }

    /// <summary>
    /// Binding the result coming from the database to the fields on the view
    /// </summary>
    public void BindTicketSalesSettings()
    {
        // The logged-in user's id selects the settings record. The same id is set on a new record
        // when none exists yet.
        var loginUserId = _userSettingBusinessLogic.GetLoggedInUserId();
        _loginUserPCClientSettings =
            _loginUserPCClientSettingsBusinessLogic.GetLoginUserPCClientSettingsByLoginUserId(loginUserId);

        if (_loginUserPCClientSettings != null)
        {
            // An empty SettingsText yields default settings rather than a JSON parse.
            _pcClientSettings = !string.IsNullOrEmpty(_loginUserPCClientSettings.SettingsText)
                    ? System.Text.Json.JsonSerializer.Deserialize<PCClientSettings>(_loginUserPCClientSettings.SettingsText)
                    : new PCClientSettings();
        }
        else
        {
            // Id is left at its default here. SaveLoginUserPCClientSettings inserts any record
            // whose Id is not above zero, so the first save creates the row.
            _loginUserPCClientSettings = new LoginUserPCClientSettings
            { LoginUserId = loginUserId };
            _pcClientSettings = new PCClientSettings();
        }

        // Pushes the loaded settings into the view model so the checkboxes show the stored state.
        _ticketSalesSettingsViewModel.MapLoginUserPCClientSetting(_pcClientSettings);

        // The terminal list is reloaded and rebound on each bind, discarding any earlier in-memory
        // list.
        _creditCardTerminals = _userSettingBusinessLogic.GetCreditCardTerminals();
        BindCreditCardTerminals();
        GetPrinterSettings();
    }

    /// <summary>
    /// Caches the printer settings, station id, user name and language id. Pairing, terminal
    /// activation and report printing read these cached values later.
    /// </summary>
    private void GetPrinterSettings()
    {
        _printerSettings = _userSettingBusinessLogic.GetPrinterSettings();
        _stationId = _userSettingBusinessLogic.GetStationId();
        _userName = _userSettingBusinessLogic.GetLoggedInUserName();
        _selectedLanguageId = _userSettingBusinessLogic.GetSelectedLanguageId();
    }

    private void BtnTerminalConnect_Click(object sender, RoutedEventArgs e)
    {
        // Show pop up to enter pairing code
        popUpCreditCardPayment.IsOpen = true;
    }

    private void BtnCloseCreditCardPaymentPopUp_Click(object sender, RoutedEventArgs e)
    {
        popUpCreditCardPayment.IsOpen = false;
    }

    /// <summary>
    /// The submit button is disabled while the async pairing runs, so a second click cannot start a
    /// parallel pairing. It is re-enabled after a length error and at the end.
    /// </summary>
    private async void BtnSubmitPairingCode_Click(object sender, RoutedEventArgs e)
    {
        btnSubmitPairingCode.IsEnabled = false;
        // An empty code does nothing: the popup stays open and only the button is re-enabled.
        if (!string.IsNullOrEmpty(_ticketSalesSettingsViewModel.PairingCode))
        {
            // The code must be exactly 7 characters and not all whitespace. For example, "1234567"
            // passes, while "123456" or seven spaces show PairingCodeLengthError.
            if (String.IsNullOrWhiteSpace(_ticketSalesSettingsViewModel.PairingCode) || (_ticketSalesSettingsViewModel.PairingCode.Length != 7))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("PairingCodeLengthError")!);
                btnSubmitPairingCode.IsEnabled = true;
                return;
            }

            // Any current terminal connection is dropped before a new device is paired.
            if (_pcClientWindow != null)
            {
                await _pcClientWindow.DisconnectTerminal();
            }

            var paytecApiHelperInstance = PaytecApiHelper.GetInstance(_paytecBaseUrl);
            var pairDetails = await paytecApiHelperInstance.PairDevice(_ticketSalesSettingsViewModel.PairingCode, _stationId!);
            // The raw pairing response is parsed with Newtonsoft. A null result or a missing
            // access token counts as a failed pairing.
            var paytecPairDetails = JsonConvert.DeserializeObject<PaytecPairResponse>(pairDetails);
            if (!String.IsNullOrEmpty(paytecPairDetails?.AccessToken))
            {
                // The selected language id is converted to an ISO code for the terminal, with "de"
                // used when the conversion returns null.
                await paytecApiHelperInstance.ConnectToTerminal(paytecPairDetails.AccessToken, ((LanguageEnum)_selectedLanguageId).ToIsoCodeLanguage() ?? "de");
                await paytecApiHelperInstance.ActivateTerminal(paytecPairDetails.AccessToken);

                // The raw pairing JSON is stored, so that BtnActivateTerminal_Click and later
                // sessions can reuse its access token.
                _userSettingBusinessLogic.SetPaytecPairingInfo(pairDetails);
                AddCreditCardTerminal();
            }
            else
            {
                // The failure message is formatted with the code the user entered.
                _msgBox.ShowDialog(string.Format(_resourceManager.GetString("PairingFailed")!, _ticketSalesSettingsViewModel.PairingCode));
            }

            // Hide popup after success or failure
            popUpCreditCardPayment.IsOpen = false;
        }

        btnSubmitPairingCode.IsEnabled = true;
    }

    /// <summary>
    /// Rebuilds the bound terminal collection from _creditCardTerminals, creating one
    /// CreditCardTerminalViewModel per terminal.
    /// </summary>
    private void BindCreditCardTerminals()
    {
        // A fresh collection is assigned rather than cleared, so the view picks up the new list
        // through the property setter.
        _ticketSalesSettingsViewModel.CreditCardTerminals = [];
        foreach (var creditCardTerminal in _creditCardTerminals)
        {
            var creditCardTerminalViewModel = new CreditCardTerminalViewModel();
            creditCardTerminalViewModel.MapCreditCardTerminal(creditCardTerminal);
            _ticketSalesSettingsViewModel.CreditCardTerminals.Add(creditCardTerminalViewModel);
        }
    }

    /// <summary>
    /// Serializes the whole settings object back into SettingsText. A record with a positive Id is
    /// updated; otherwise it is inserted.
    /// </summary>
    private void SaveLoginUserPCClientSettings()
    {
        _loginUserPCClientSettings.SettingsText = System.Text.Json.JsonSerializer.Serialize(_pcClientSettings);

        if (_loginUserPCClientSettings.Id > 0)
        {
            _loginUserPCClientSettingsBusinessLogic.UpdateLoginUserPCClientSettings(_loginUserPCClientSettings);
        }
        else
        {
            _loginUserPCClientSettingsBusinessLogic.InsertLoginUserPCClientSettings(_loginUserPCClientSettings);
        }
    }

    /// <summary>
    /// Each checkbox change saves immediately. This relies on BindTicketSalesSettings having set
    /// _pcClientSettings and _loginUserPCClientSettings first.
    /// </summary>
    private void PaymentMethodCheckBoxValueChanged(object sender, RoutedEventArgs e)
    {
        _pcClientSettings.MapTicketSalesSettingsViewModel(_ticketSalesSettingsViewModel);
        SaveLoginUserPCClientSettings();
    }

    private void BtnPrintCashRegister_Click(object sender, RoutedEventArgs e)
    {
        // Both dates are required and the start must not be after the end. Equal dates pass.
        if (_ticketSalesSettingsViewModel.CashRegisterFromDate == null ||
            _ticketSalesSettingsViewModel.CashRegisterToDate == null ||
            _ticketSalesSettingsViewModel.CashRegisterFromDate > _ticketSalesSettingsViewModel.CashRegisterToDate)
        {
            _msgBox.ShowDialog(_resourceManager.GetString("SelectDateRange")!);
            return;
        }

        var localOrders = _localOrderBusinessLogic.GetLocalOrdersByDates(
            _ticketSalesSettingsViewModel.CashRegisterFromDate.Value,
            _ticketSalesSettingsViewModel.CashRegisterToDate.Value, true);

        var cancelledTickets =
            _organizerCancelledTicketBusinessLogic.GetOrganizerCancelledTicketsByDates(
                _ticketSalesSettingsViewModel.CashRegisterFromDate.Value,
                _ticketSalesSettingsViewModel.CashRegisterToDate.Value, true);

        // Only a null result stops here. An empty list goes on and prints a report whose totals
        // are all zero.
        if (localOrders == null)
        {
            _msgBox.ShowDialog(_resourceManager.GetString("NoTicket")!);
            return;
        }

        // The cash-register printer must be named in the cached printer settings before any report
        // is built.
        if (string.IsNullOrEmpty(_printerSettings?.CashRegisterPrinter))
        {
            _msgBox.ShowDialog(_resourceManager.GetString("PleaseSelectPrinter")!);
            return;
        }

        PrintCashRegister(localOrders, cancelledTickets);
    }

    private void DPCashRegisterToDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
    {
    }

    private void DpCashRegisterFromDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
    {
    }

    /// <summary>
    /// Replaces the whole terminal list with a single terminal that has fixed Id 1 and name, so
    /// pairing again overwrites rather than appends. It then persists the list and rebinds the
    /// view.
    /// </summary>
    private void AddCreditCardTerminal()
    {
        _creditCardTerminals = new List<CreditCardTerminal>();

        var creditCardTerminal = new CreditCardTerminal
        {
            Id = 1,
            Name = "CC-0000000001",
            IsActive = true,
            PairingCode = _ticketSalesSettingsViewModel.PairingCode!
        };

        _creditCardTerminals.Add(creditCardTerminal);

        _userSettingBusinessLogic.SetCreditCardTerminals(_creditCardTerminals);
        BindCreditCardTerminals();
    }

    /// <summary>
    /// Reconnects and activates the terminal using the access token stored at pairing. When the
    /// stored info has no token, nothing happens.
    /// </summary>
    private async void BtnActivateTerminal_Click(object sender, RoutedEventArgs e)
    {
        var paytecPairingInfo = _userSettingBusinessLogic.GetPaytecPairingInfo();
        var paytecPairDetails = JsonConvert.DeserializeObject<PaytecPairResponse>(paytecPairingInfo);

        if (!String.IsNullOrEmpty(paytecPairDetails?.AccessToken))
        {
            var paytecApiHelperInstance = PaytecApiHelper.GetInstance(_paytecBaseUrl);
            await paytecApiHelperInstance.ConnectToTerminal(paytecPairDetails.AccessToken, ((LanguageEnum)_selectedLanguageId).ToIsoCodeLanguage() ?? "de");
            await paytecApiHelperInstance.ActivateTerminal(paytecPairDetails.AccessToken);
        }
    }

    private async void BtnDeleteTerminal_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button btn)
        {
            // CommandParameter is unboxed to int, so the button must pass the terminal Id as an
            // int. Terminals added by AddCreditCardTerminal have Id 1.
            int terminalIdToRemove = (int) btn.CommandParameter;

            var selectedTerminal = _creditCardTerminals.FirstOrDefault(t => t.Id == terminalIdToRemove);
            
            if (selectedTerminal != null)
            {
                // The live terminal connection is dropped before the terminal is removed from the
                // stored list.
                if (_pcClientWindow != null)
                {
                    await _pcClientWindow.DisconnectTerminal();
                }
                // The list is edited, persisted and rebound in that order, so that storage and
                // view show the same terminals.
                _creditCardTerminals.Remove(selectedTerminal);
                _userSettingBusinessLogic.SetCreditCardTerminals(_creditCardTerminals);
                BindCreditCardTerminals();

                // remove paytec pairing info
                _userSettingBusinessLogic.DeletePaytecPairingInfo();
            }
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Splits orders into cash, card, invoice and free groups, totals ticket counts and prices per
    /// group, and builds per-ticket-type detail rows. These go into a placeholder table and are
    /// printed on the cash-register printer. Any exception inside is caught and ignored, so nothing
    /// is printed and no message is shown.
    /// </summary>
    private void PrintCashRegister(IList<LocalOrder> localOrders, IList<OrganizerCancelledTicket> cancelledTickets)
    {
        try
        {
            #region OrderTickets

            #region PaymentMethodId = 6 (Paid by cash)

            // Payment method ids map to report sections: 6 cash, 13 credit card, 2 invoice, 5
            // free booking. Orders with any other id count only in the per-ticket-type details.
            List<LocalOrder> paidByCash =
                localOrders
                    .Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.POS)
                    .ToList();

            #endregion

            #region PaymentMethodId = 13 (Paid by Creditcard)

            List<LocalOrder> paidByCreditCard =
                localOrders
                    .Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.CreditcardOnsite)
                    .ToList();

            #endregion

            #region PaymentMethodId = 2 (Paid by Invoice)

            List<LocalOrder> paidByInvoice =
                localOrders
                    .Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.Invoice)
                    .ToList();

            #endregion

            #region PaymentMethodId = 5 (Free Booking)
            List<LocalOrder> freeBooking =
                localOrders
                    .Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.Free)
                    .ToList();

            // Ticket type ids are gathered from all orders, duplicates included, for one lookup.
            // With no tickets, the dictionary stays empty and detail names stay blank.
            var ticketTypeIds = localOrders.SelectMany(o => o.LocalTickets).Select(lt => lt.TicketTypeId).ToList();
            IDictionary<int, TicketType> ticketTypes = new Dictionary<int, TicketType>();
            if (ticketTypeIds?.Count > 0)
            {
                ticketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(ticketTypeIds, true);
            }

            // The free total counts tickets, while @totalFreeOrders later reports the number of
            // free orders.
            int freeOrderTotalTickets = 0;
            if (freeBooking?.Count > 0)
            {
                freeOrderTotalTickets = freeBooking.SelectMany(lo => lo.LocalTickets).Count();
            }
            #endregion

            #region Paid Orders

            // Totals are per ticket, not per order, and a null Price counts as 0. For example, two
            // cash orders with tickets priced 10.00, 5.00 and null give 15.00 and a count of 3.
            decimal totalAmountPaidByCash = default;
            int paidByCashCount = 0;
            if (paidByCash?.Count > 0)
            {
                List<LocalTicket> localTicketsPaidByCash = paidByCash.SelectMany(lo => lo.LocalTickets).ToList();

                if (localTicketsPaidByCash?.Count > 0)
                {
                    totalAmountPaidByCash = localTicketsPaidByCash.Sum(t => t.Price.GetValueOrDefault());
                    paidByCashCount = localTicketsPaidByCash.Count;
                }
            }

            // Same per-ticket summing as the cash block, applied to the card orders.
            decimal totalAmountPaidByCreditcard = default;
            int paidByCreditCardCount = 0;
            if (paidByCreditCard?.Count > 0)
            {
                List<LocalTicket> localTicketsPaidByCreditCard = paidByCreditCard.SelectMany(lo => lo.LocalTickets).ToList();

                if (localTicketsPaidByCreditCard?.Count > 0)
                {
                    totalAmountPaidByCreditcard = localTicketsPaidByCreditCard.Sum(t => t.Price.GetValueOrDefault());
                    paidByCreditCardCount = localTicketsPaidByCreditCard.Count;
                }
            }

            // Same per-ticket summing as the cash block, applied to the invoice orders.
            decimal totalAmountPaidByInvoice = default;
            int paidByInvoiceCount = 0;
            if (paidByInvoice?.Count > 0)
            {
                List<LocalTicket> localTicketsPaidByInvoice = paidByInvoice.SelectMany(lo => lo.LocalTickets).ToList();

                if (localTicketsPaidByInvoice?.Count > 0)
                {
                    totalAmountPaidByInvoice = localTicketsPaidByInvoice.Sum(t => t.Price.GetValueOrDefault());
                    paidByInvoiceCount = localTicketsPaidByInvoice.Count;
                }
            }
            #endregion

            #region Details
            decimal totalAmountDetailLocalTickets = default,
                totalDiscountDetailLocalTickets = default;
            int totalDetailLocalTickets = 0;

            // Each value holds the display name, the ticket count, the amount (price plus
            // discount) and the discount for one ticket type id.
            Dictionary<int, Tuple<string, int, decimal, decimal>> ticketTypeIdWiseDetail = new();

            if (localOrders != null && localOrders.Count > 0)
            {
                List<LocalTicket> localTicketsDetail = localOrders.SelectMany(lo => lo.LocalTickets).ToList();

                if (localTicketsDetail?.Count > 0)
                {
                    // Per-type discount is the sum of TicketTypePrice minus (OriginalPrice minus
                    // OriginalVat minus overhead). Overhead counts only for tickets whose status
                    // is OverheadIncludedAndCalculated. Example: TicketTypePrice 20, OriginalPrice
                    // 18, OriginalVat 1.5, no overhead gives 3.5. Unlike the overall total, this
                    // value is not clamped at zero.
                    foreach (var group in localTicketsDetail
                                 .GroupBy(lt => lt.TicketTypeId)
                                 .Select(g => new
                                 {
                                     TicketTypeId = g.Key,
                                     TicketCount = g.Count(),
                                     TotalPrice = g.Sum(lt => lt.Price.GetValueOrDefault()),
                                     TotalDiscount = g.Sum(t => t.TicketTypePrice.GetValueOrDefault()) -
                                         (g.Sum(t => t.OriginalPrice) - g.Sum(t => t.OriginalVat) - g.Sum(lt => lt.OverheadCalculationStatus == (int)TicketCalculationStatusEnum.OverheadIncludedAndCalculated ? lt.OverheadAmount + lt.OverheadVatAmount : default)).GetValueOrDefault()
                                 })
                                 .ToList())
                    {
                        string ticketName = "";
                        // The name is "EventId/localized name". It stays empty when the ticket
                        // type was not returned, and the name part is empty when the type has no
                        // infos.
                        if (ticketTypes.TryGetValue(group.TicketTypeId, out var ticketType))
                        {
                            // The localized info is picked by
                            // CommonLanguageBusinessLogic.MostRecentByLanguage for the selected
                            // language, keyed by each info's Id.
                            ticketName = $"{ticketType.EventId}/" + (ticketType.TicketTypeInfos.Any() ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id).Name : "");
                        }
                        // GroupBy keys are unique, so Add never meets a duplicate ticket type id
                        // here.
                        ticketTypeIdWiseDetail.Add(group.TicketTypeId, new Tuple<string, int, decimal, decimal>(ticketName, group.TicketCount, group.TotalPrice + group.TotalDiscount, group.TotalDiscount));
                    }


                    // Overall discount uses the same formula as the per-type rows. Example:
                    // TicketTypePrice 50, OriginalPrice 45, OriginalVat 3 and overhead 2 give 50 −
                    // (42 − 2) = 10.
                    var localOrderTicketsTotalAmount = localTicketsDetail.Sum(t => t.TicketTypePrice.GetValueOrDefault());
                    var localOrderTicketsTotalDiscount = localTicketsDetail.Sum(t => t.OriginalPrice) - localTicketsDetail.Sum(t => t.OriginalVat);
                    var localOrderTicketsTotalOverhead = localTicketsDetail.Sum(lt => lt.OverheadCalculationStatus == (int)TicketCalculationStatusEnum.OverheadIncludedAndCalculated ? lt.OverheadAmount + lt.OverheadVatAmount : default);

                    var overHeadAmount = localOrderTicketsTotalAmount - (localOrderTicketsTotalDiscount - localOrderTicketsTotalOverhead.GetValueOrDefault());
                    // A negative overall discount is clamped to zero before being added to the
                    // summed prices to form the detail amount.
                    totalDiscountDetailLocalTickets = overHeadAmount < decimal.Zero ? decimal.Zero : overHeadAmount ;
                    totalAmountDetailLocalTickets = localTicketsDetail.Sum(t => t.Price.GetValueOrDefault()) + totalDiscountDetailLocalTickets;
                    totalDetailLocalTickets = localTicketsDetail.Count;
                }
            }
            #endregion

            #endregion

            #region Cancelled tickets

            // Each cancelled ticket adds its linked ticket's Price. A missing ticket or price adds
            // 0, but still counts toward the ticket count.
            decimal totalCancelledTicketsAmount = default;
            int cancelledTicketsCount = 0;
            if (cancelledTickets != null && cancelledTickets.Count > 0)
            {
                totalCancelledTicketsAmount =
                    cancelledTickets.Sum(ct => ct.Ticket?.Price ?? 0);
                cancelledTicketsCount = cancelledTickets.Count;
            }

            #endregion

            // Keys are the template placeholders. Amounts are preformatted with two decimals,
            // dates as dd.MM.yyyy HH:mm, and counts stay numeric. The ticket total includes free
            // tickets, the paid total and paid count exclude them, and @totalFreeOrders counts
            // free orders rather than tickets.
            Hashtable memberFieldCollection = new Hashtable
            {
                { "@mainHeading", _resourceManager.GetString("CashRegister")! },
                { "@textGenerated", _resourceManager.GetString("Generated")! },
                { "@textUsername", _resourceManager.GetString("UserName")! },
                { "@textFrom", _resourceManager.GetString("From")! },
                { "@textToDate", _resourceManager.GetString("To")! },
                { "@textStationId", _resourceManager.GetString("StationId")! },
                { "@textCash", _resourceManager.GetString("Cash")! },
                { "@textCreditcard", _resourceManager.GetString("CreditCard")! },
                { "@textInvoice", _resourceManager.GetString("Invoice")! },
                { "@textTotal", _resourceManager.GetString("Total")! },
                { "@textTickets", _resourceManager.GetString("Tickets")! },
                { "@textFreeBooking", _resourceManager.GetString("FreeBooking")! },
                { "@textNumberOfOrders", _resourceManager.GetString("NumberOfOrders")! },
                { "@textCancelledTickets", _resourceManager.GetString("CancelledTickets")! },
                { "@textPaymentType", _resourceManager.GetString("PaymentType")! },
                { "@textEventAndTicketType", _resourceManager.GetString("EventAndTicketType")! },
                { "@textTurnover", _resourceManager.GetString("Turnover")! },
                { "@textAmount", _resourceManager.GetString("Amount")! },
                { "@textDiscount", _resourceManager.GetString("Discount")! },
                { "@textVouchers", _resourceManager.GetString("Vouchers")! },
                { "@defaultCurrency", _defaultCurrency! },
                { "@generatedDate", DateTime.Now.ToString("dd.MM.yyyy HH:mm") },
                { "@loggedInUserName", _userName },
                { "@fromDate", _ticketSalesSettingsViewModel.CashRegisterFromDate?.ToString("dd.MM.yyyy HH:mm")},
                { "@toDate", _ticketSalesSettingsViewModel.CashRegisterToDate?.ToString("dd.MM.yyyy HH:mm") },
                { "@currentStationId", _stationId! },
                { "@totalAmountPaidByCash", $"{totalAmountPaidByCash:F2}" },
                { "@totalTicketsPaidByCash", paidByCashCount },
                { "@totalAmountPaidByCreditcard", $"{totalAmountPaidByCreditcard:F2}" },
                { "@totalTicketsPaidByCreditcard", paidByCreditCardCount },
                { "@totalAmountPaidByInvoice", $"{totalAmountPaidByInvoice:F2}" },
                { "@totalTicketsPaidByInvoice", paidByInvoiceCount },
                { "@totalPaidAmount", $"{totalAmountPaidByInvoice + totalAmountPaidByCreditcard + totalAmountPaidByCash:F2}" },
                { "@totalTicketsCount", paidByInvoiceCount + paidByCreditCardCount + paidByCashCount + freeOrderTotalTickets },
                { "@totalPaidOrderTicketsCount", paidByInvoiceCount + paidByCreditCardCount + paidByCashCount },
                { "@totalFreeOrders", freeBooking?.Count },
                { "@totalTicketsOfFreeOrders", freeOrderTotalTickets },
                { "@cancelledTicketsCount", cancelledTicketsCount },
                { "@cancelledTicketsAmount", totalCancelledTicketsAmount.ToString("F2") },
                { "@totalAmountOfDetails", totalAmountDetailLocalTickets.ToString("F2") },
                { "@totalDicountOfDetails", totalDiscountDetailLocalTickets.ToString("F2") },
                { "@totalTicketsOfDetails", totalDetailLocalTickets }
            };

            // The printer name is checked again here, since PrintCashRegister does not depend on
            // the caller's check.
            var printerSettingsCashRegisterPrinter = _printerSettings?.CashRegisterPrinter;
            if (!string.IsNullOrEmpty(printerSettingsCashRegisterPrinter))
            {
                PrintDialog dialog = new PrintDialog();
                dialog.PageRangeSelection = PageRangeSelection.AllPages;
                dialog.UserPageRangeEnabled = true;
                // The queue is opened by name on the local print server. An unknown name throws,
                // and the catch below swallows it.
                dialog.PrintQueue = new PrintQueue(new PrintServer(), printerSettingsCashRegisterPrinter);
                // The printer business logic loads the XAML template from this relative path and
                // fills it from the placeholder table and the per-type detail rows.
                var invoiceTemplate = _printerBusinessLogic.GetCashRegister("Template/CashRegister/CashRegisterTemplate.xaml", memberFieldCollection, ticketTypeIdWiseDetail);
                // PrintDocument sends the page straight to the chosen queue. No print dialog is
                // shown, because ShowDialog is never called.
                dialog.PrintDocument(invoiceTemplate, "Printing cash Register");
            }
        }
        catch
        {
            // ignored
        }
    }

    #endregion
}
