/*
 * Drives a check-in scanner screen. A typed or scanned numeric ticket code is looked up once the
 * text box has been idle for a second, then shown with a coloured status. From there the ticket
 * can be checked in, reset, printed as a ticket or printed as a badge. Text changes restart a
 * one-shot timer whose callback raises TicketCodeTextBoxTextIdled; that handler loads the ticket
 * into _ticket, _ticketEvent and the view model, then runs the automatic check-in and badge steps
 * that the user's PC client settings enable. Manual buttons open confirmation popups whose OK
 * handlers act on whatever ticket _ticket holds, and an embedded OrderDetailsView shares this
 * view's printer settings, PC client settings and station id. ScanView_Loaded must run before any
 * scan, since it captures the hosting window and reads the settings and organizer id that later
 * steps use.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Extensions.Scan;
using Prirerix.PCClient.ViewModels.OrderDetails;
using Prirerix.PCClient.ViewModels.Scan;
using Prirerix.PCClient.Views.Common;
using Prirerix.PCClient.Views.OrderDetails;
using Prirerix.PCClient.Views.PCClientEventArgs;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.Common.VellaTro;

namespace Prirerix.PCClient.Views.Scan
{
    /// <summary>
    /// Interaction logic for ScanView.xaml
    /// </summary>
    public partial class ScanView : UserControl
    {
        #region EventHandlers
        /// <summary>
        /// Starts with an empty delegate so the timer callback can raise it without a null check;
        /// the constructor subscribes the lookup handler.
        /// </summary>
        public event EventHandler TicketCodeTextBoxTextIdled = delegate { };
        #endregion

        #region Fields
        /// <summary>
        /// Created on the first text change and reused; each later change only reschedules it.
        /// </summary>
        private Timer _waitingTimer;

        private readonly ITicketBusinessLogic _ticketBusinessLogic;
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly IScanLogBusinessLogic _scanLogBusinessLogic;
        private readonly IEventBusinessLogic _eventBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        private readonly IBadgeSettingsBusinessLogic _badgeSettingsBusinessLogic;
        private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;
        private readonly ILocationInfoBusinessLogic _locationInfoBusinessLogic;

        /// <summary>
        /// Set in ScanView_Loaded; the loading, top-bar and order-detail handlers call into it, so
        /// they depend on the view having been loaded inside a PCClientWindow.
        /// </summary>
        private PCClientWindow _pcClientWindow;

        private int _selectedLanguageId;
        private int _selectedOrganizerId;

        /// <summary>
        /// The ticket from the most recent lookup; popups, buttons and print routines all act on
        /// it, and a lookup that finds nothing sets it to null.
        /// </summary>
        private Ticket _ticket;
        private Event _ticketEvent;

        private readonly ScanViewModel _scanViewModel;
        /// <summary>
        /// Handed to the embedded order details view as its DataContext; this view never reads it.
        /// </summary>
        private readonly OrderDetailsViewModel _orderDetailsViewModel = new();

        private readonly ConfirmationPopupUp _statusResetConfirmationPopup;
        private readonly ConfirmationPopupUp _checkInConfirmationPopup;
        private readonly ConfirmationPopupUp _badgePrintConfirmationPopup;
        private readonly MsgBox _msgBox;

        /// <summary>
        /// Brushes are looked up once from application resources when the control is constructed;
        /// SetTicketStatus picks one of them per ticket.
        /// </summary>
        private readonly SolidColorBrush _validTicketColor = (SolidColorBrush)System.Windows.Application.Current.FindResource("ValidTicketColor");
        private readonly SolidColorBrush _cancelledTicketColor = (SolidColorBrush)System.Windows.Application.Current.FindResource("CancelledTicketColor");
        private readonly SolidColorBrush _enteredTicketColor = (SolidColorBrush)System.Windows.Application.Current.FindResource("EnteredTicketColor");
        private readonly SolidColorBrush _unpaidTicketColor = (SolidColorBrush)System.Windows.Application.Current.FindResource("UnpaidTicketColor");

        private readonly ResourceManager _ticketStatusResourceManager = new(typeof(Resources.Common.TicketStatus.TicketStatus));
        private readonly ResourceManager _resourceManager = new(typeof(Resources.Scan.Scan));

        private PrinterSettings _printerSettings;
        private PCClientSettings _pcClientSettings;

        /// <summary>
        /// Folder prefix for template images; PrintTicket appends the header image file name
        /// directly to it.
        /// </summary>
        private readonly string _templateImagePath = ConfigurationManager.AppSettings.Get("TemplateImagePath").ToLower();
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the view model and the three confirmation popups and wires each popup's OK to its
        /// action. The order details view is built here with the remaining business-logic services,
        /// given its own view model, and placed in ccOrderDetails; its back and loading events
        /// route back into this view.
        /// </summary>
        public ScanView(
            ITicketBusinessLogic ticketBusinessLogic,
            IUserSettingBusinessLogic userSettingBusinessLogic,
            IOrderBusinessLogic orderBusinessLogic,
            IAddressBusinessLogic addressBusinessLogic,
            IScanLogBusinessLogic scanLogBusinessLogic,
            ITicketTypeBusinessLogic ticketTypeBusinessLogic,
            IEventBusinessLogic eventBusinessLogic,
            IPrinterBusinessLogic printerBusinessLogic,
            ILocalOrderBusinessLogic localOrderBusinessLogic,
            ILocalTicketBusinessLogic localTicketBusinessLogic,
            IBadgeSettingsBusinessLogic badgeSettingsBusinessLogic,
            ILoginUserPCClientSettingsBusinessLogic loginUserPCClientSettingsBusinessLogic,
            ILocationInfoBusinessLogic locationInfoBusinessLogic,
            ICashierTransactionBusinessLogic cashierTransactionBusinessLogic,
            VellaTro vellaTro
        )
        {
            InitializeComponent();

            _scanViewModel = new ScanViewModel();
            // Bindings in the markup resolve against this view model, so it is assigned before any
            // of its properties are set.
            DataContext = _scanViewModel;

            _ticketBusinessLogic = ticketBusinessLogic;
            _userSettingBusinessLogic = userSettingBusinessLogic;
            _scanLogBusinessLogic = scanLogBusinessLogic;
            _eventBusinessLogic = eventBusinessLogic;
            _printerBusinessLogic = printerBusinessLogic;
            _badgeSettingsBusinessLogic = badgeSettingsBusinessLogic;
            _loginUserPCClientSettingsBusinessLogic = loginUserPCClientSettingsBusinessLogic;
            _locationInfoBusinessLogic = locationInfoBusinessLogic;

            TicketCodeTextBoxTextIdled += ScanView_TicketCodeTextBoxTextIdled;
            _statusResetConfirmationPopup = new ConfirmationPopupUp();
            _statusResetConfirmationPopup.OkButtonClick += StatusResetConfirmationPopup_OkButtonClick;

            _checkInConfirmationPopup = new ConfirmationPopupUp();
            _checkInConfirmationPopup.OkButtonClick += CheckInConfirmationPopup_OkButtonClick;
            
            _badgePrintConfirmationPopup = new ConfirmationPopupUp();
            _badgePrintConfirmationPopup.OkButtonClick += BadgePrintConfirmationPopup_OkButtonClick;

            _msgBox = MsgBox.Instance;

            var orderDetailsView = new OrderDetailsView(
                orderBusinessLogic,
                addressBusinessLogic,
                userSettingBusinessLogic,
                ticketBusinessLogic,
                ticketTypeBusinessLogic,
                scanLogBusinessLogic,
                localOrderBusinessLogic,
                localTicketBusinessLogic,
                eventBusinessLogic,
                printerBusinessLogic,
                locationInfoBusinessLogic,
                cashierTransactionBusinessLogic,
                vellaTro
            );
            orderDetailsView.BackButtonClick += OrderDetailsView_BackButtonClick;
            orderDetailsView.HideLoading += HideLoading;
            orderDetailsView.ShowLoading += ShowLoading;
            orderDetailsView.DataContext = _orderDetailsViewModel;
            // GetPrinterSettings later finds the order details view through this content in order
            // to push the shared settings into it.
            ccOrderDetails.Content = orderDetailsView;
        }
        #endregion

        #region Methods
        #region EventHandlers
        /// <summary>
        /// Reads the logged-in user's PC client settings stored as JSON. When there is no record or
        /// its text is empty, a default-constructed PCClientSettings is used instead. The three
        /// Inactice flags then tell the view model which actions to disable.
        /// </summary>
        private void GetLoginUserPCClientSettings()
        {
            // Get Logged In user Id 
            var loginUserId = _userSettingBusinessLogic.GetLoggedInUserId();

            // Get user related PC client settings
            var pcClientLoginUserSettings = _loginUserPCClientSettingsBusinessLogic.GetLoginUserPCClientSettingsByLoginUserId(loginUserId);

            // Scan View Settings
            if (pcClientLoginUserSettings != null && !string.IsNullOrEmpty(pcClientLoginUserSettings.SettingsText))
            {
                _pcClientSettings = JsonSerializer.Deserialize<PCClientSettings>(pcClientLoginUserSettings.SettingsText);
            }
            else
            {
                // Default settings
                _pcClientSettings = new PCClientSettings();
            }

            // Example: ScanListMarkAsEntered equal to Inactice sets InactiveCheckIn to true; any
            // other value, including Automaltically, leaves check-in enabled.
            _scanViewModel.InactiveCheckIn = _pcClientSettings?.ScanListMarkAsEntered is (int)PcClientWorkFlowEnum.Inactice;
            _scanViewModel.InactiveTicketPrint = _pcClientSettings?.ScanListPrintTicket is (int)PcClientWorkFlowEnum.Inactice;
            _scanViewModel.InactiveBadgePrint = _pcClientSettings?.ScanListPrintBadge is (int)PcClientWorkFlowEnum.Inactice;
        }

        /// <summary>
        /// Must run after GetLoginUserPCClientSettings, as ScanView_Loaded does, because it copies
        /// the current _pcClientSettings into the order details view along with the printer
        /// settings and station id.
        /// </summary>
        private void GetPrinterSettings()
        {
            _printerSettings = _userSettingBusinessLogic.GetPrinterSettings();
            // The order details view prints and cancels with the same settings and station, as
            // in the guest list.
            if (ccOrderDetails.Content is OrderDetailsView orderDetailsView)
            {
                orderDetailsView._printerSettings = _printerSettings;
                orderDetailsView._pcClientSettings = _pcClientSettings;
                orderDetailsView._stationId = _userSettingBusinessLogic.GetStationId();
            }
        }

        /// <summary>
        /// Runs each time the control is loaded. The search box is cleared and GetTicketDetails is
        /// called with it empty, which blanks the shown ticket and returns before any lookup. Then
        /// the main grid is shown again, and the settings and organizer id are reread, so changes
        /// made elsewhere take effect on the next visit.
        /// </summary>
        private void ScanView_Loaded(object sender, RoutedEventArgs e)
        {
            _pcClientWindow = Window.GetWindow(this) as PCClientWindow;
            _scanViewModel.SearchText = "";
            GetTicketDetails();
            _scanViewModel.WarningMessage = _resourceManager.GetString("WaitingForTicketScan");
            HideOrderDetails();
            GetLoginUserPCClientSettings();
            GetPrinterSettings();
            _selectedOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
        }

        /// <summary>
        /// Runs on the timer's thread-pool thread. Only text that parses as a long is looked up, so
        /// partial or non-numeric input is ignored until the next idle. The check-in and badge
        /// steps go through the dispatcher because they open popups and dialogs.
        /// </summary>
        private void ScanView_TicketCodeTextBoxTextIdled(object sender, EventArgs e)
        {
            if (!long.TryParse(_scanViewModel.SearchText.Trim(), out _))
            {
                return;
            }

            GetTicketDetails();
            if (_ticket != null)
            {
                Dispatcher.Invoke(() => {
                    // Captured before the automatic check-in so the badge step sees whether the
                    // ticket had already entered when it was scanned, not the state the check-in
                    // just produced; a first scan therefore checks in and prints without asking.
                    var hasEntered = _ticketBusinessLogic.HasEntered(_ticket);
                    CheckInTicketAutomatically();
                    PrintBadgeAutomatically(hasEntered);
                });
            }
        }

        /// <summary>
        /// Debounces typing: every change pushes the single firing back to 1000 ms after the latest
        /// change, and a period of -1 stops it from repeating. Example: a scanner entering 12
        /// digits within 200 ms triggers one lookup about a second after the last digit.
        /// </summary>
        private void TxtTicketCode_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_waitingTimer == null)
            {
                _waitingTimer = new Timer((object p) =>
                {
                    TicketCodeTextBoxTextIdled(this, EventArgs.Empty);
                });
            }

            _waitingTimer.Change(1000, -1);
        }

        /// <summary>
        /// Opens order details focused on the scanned ticket; it reads _ticket.OrderId and
        /// _ticket.Id, so a ticket must have been found first.
        /// </summary>
        private void BtnTicketCode_Click(object sender, RoutedEventArgs e)
        {
            _pcClientWindow.HideTopBar();
            ShowOrderDetails();
            (ccOrderDetails.Content as OrderDetailsView)?.SetOrderDetails(_ticket.OrderId, _ticket.Id, false);
        }

        private void OrderDetailsView_BackButtonClick(object sender, EventArgs e)
        {
            HideOrderDetails();
        }

        /// <summary>
        /// Same as the ticket button, but passes null instead of the ticket id.
        /// </summary>
        private void BtnOrderId_Click(object sender, RoutedEventArgs e)
        {
            _pcClientWindow.HideTopBar();
            ShowOrderDetails();
            (ccOrderDetails.Content as OrderDetailsView)?.SetOrderDetails(_ticket.OrderId, null, false);
        }

        /// <summary>
        /// Asks for confirmation only when a ticket is loaded; the reset itself happens in
        /// StatusResetConfirmationPopup_OkButtonClick.
        /// </summary>
        private void BtnResetStatus_Click(object sender, RoutedEventArgs e)
        {
            if (_ticket != null)
            {
                _statusResetConfirmationPopup.ShowConfirmation(_resourceManager.GetString("ResetTicketStatus"), _resourceManager.GetString("ResetStatusConfirmation"));
            }
        }

        /// <summary>
        /// Resets the held ticket's check-in record, then reloads it by unique key so the status
        /// text and colour reflect the reset before the success message appears.
        /// </summary>
        private void StatusResetConfirmationPopup_OkButtonClick(object sender, EventArgs e)
        {
            _scanLogBusinessLogic.ResetTicketCheckInStatus(_ticket.Id);
            GetTicketDetails(_ticket.UniqueKey);

            _msgBox.ShowDialog(_resourceManager.GetString("ResetStatusSuccessfully"));
        }

        private void BadgePrintConfirmationPopup_OkButtonClick(object sender, EventArgs e)
        {
            PrintBadge();
        }

        /// <summary>
        /// Checks in without repeating the entered or cancelled checks, which BtnCheckIn_Click and
        /// CheckInTicketAutomatically make before opening this popup; reloading by unique key
        /// refreshes the displayed status.
        /// </summary>
        private void CheckInConfirmationPopup_OkButtonClick(object sender, EventArgs e)
        {
            CheckInTicket();

            GetTicketDetails(_ticket.UniqueKey);

            _msgBox.ShowDialog(_resourceManager.GetString("CheckedInSuccessfully"));
        }

        /// <summary>
        /// A missing ticket, or one without a positive order id, is ignored silently. Otherwise the
        /// popup names the ticket's unique key, and its OK prints the badge.
        /// </summary>
        private void BtnPrintBadge_Click(object sender, RoutedEventArgs e)
        {
            if (_ticket == null || _ticket.OrderId <= 0)
            {
                return;
            }

            _badgePrintConfirmationPopup.ShowConfirmation(_resourceManager.GetString("BadgePrintConfirmation"), string.Format(_resourceManager.GetString("BadgePrintConfirmationMessage"), _ticket.UniqueKey));
        }

        /// <summary>
        /// PrintTicket returns without printing when there is no ticket or no printer settings.
        /// </summary>
        private void BtnPrintTicket_Click(object sender, RoutedEventArgs e)
        {
            PrintTicket();
        }

        /// <summary>
        /// Refuses tickets that are missing, lack a positive order id, or are cancelled by the
        /// buyer or the organizer. An already-entered ticket gets the check-in-again prompt and any
        /// other the prompt naming its unique key; both lead to the same OK handler.
        /// </summary>
        private void BtnCheckIn_Click(object sender, RoutedEventArgs e)
        {
            if (_ticket == null || _ticket.OrderId <= 0 || _ticket.IsCancelled || _ticket.CancelledByOrganizer)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CannotCheckin"));
                return;
            }

            if (_ticketBusinessLogic.HasEntered(_ticket))
            {
                _checkInConfirmationPopup.ShowConfirmation(_resourceManager.GetString("CheckinConfirmation"), _resourceManager.GetString("CheckinAgain"));
            }
            else
            {
                _checkInConfirmationPopup.ShowConfirmation(_resourceManager.GetString("CheckinConfirmation"), string.Format(_resourceManager.GetString("CheckinConfirmationMessage"), _ticket.UniqueKey));
            }
        }

        /// <summary>
        /// Forwarded from the order details view to the hosting window's loading overlay.
        /// </summary>
        private void ShowLoading(object sender, EventArgs e)
        {
            _pcClientWindow.ShowLoading();
        }

        private void HideLoading(object sender, EventArgs e)
        {
            _pcClientWindow.HideLoading();
        }

        /// <summary>
        /// Acts only when ScanListMarkAsEntered is Automaltically. Invalid tickets get the
        /// cannot-check-in message, and already-entered tickets fall back to the confirmation popup
        /// rather than being checked in again. Others are checked in and reloaded so the status
        /// shows the new state.
        /// </summary>
        private void CheckInTicketAutomatically()
        {
            if (_pcClientSettings?.ScanListMarkAsEntered is not (int)PcClientWorkFlowEnum.Automaltically)
            {
                return;
            }

            if (_ticket == null || _ticket.OrderId <= 0 || _ticket.IsCancelled || _ticket.CancelledByOrganizer)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CannotCheckin"));
                return;
            }

            if (_ticketBusinessLogic.HasEntered(_ticket))
            {
                _checkInConfirmationPopup.ShowConfirmation(_resourceManager.GetString("CheckinConfirmation"), _resourceManager.GetString("CheckinAgain"));
            }
            else
            {
                CheckInTicket();

                GetTicketDetails(_ticket.UniqueKey);
            }
        }

        /// <summary>
        /// Logs the check-in against the organizer id read in ScanView_Loaded.
        /// </summary>
        private void CheckInTicket()
        {
            _scanLogBusinessLogic.CheckIn(_ticket, _selectedOrganizerId);
        }

        /// <summary>
        /// Acts only when ScanListPrintBadge is Automaltically, and rejects invalid tickets with
        /// the same cannot-check-in message. hasEntered is the state before this scan's automatic
        /// check-in. If the ticket had entered earlier, the user is asked before a reprint;
        /// otherwise the badge prints at once.
        /// </summary>
        private void PrintBadgeAutomatically(bool hasEntered)
        {
            if (_pcClientSettings?.ScanListPrintBadge is not (int)PcClientWorkFlowEnum.Automaltically)
            {
                return;
            }

            if (_ticket == null || _ticket.OrderId <= 0 || _ticket.IsCancelled || _ticket.CancelledByOrganizer)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CannotCheckin"));
                return;
            }

            if (hasEntered)
            {
                _badgePrintConfirmationPopup.ShowConfirmation(_resourceManager.GetString("BadgePrintConfirmation"), _resourceManager.GetString("PrintBadgeAgain"));
            }
            else
            {
                PrintBadge();
            }
        }

        /// <summary>
        /// Loads a ticket into _ticket, _ticketEvent and the view model. Without uniqueKey it
        /// searches by the trimmed search text, and only when that text parses as a long. With
        /// uniqueKey, used to refresh after a check-in or reset, it searches by that key whatever
        /// the search text holds. The displayed ticket is first replaced by an empty one, so a
        /// failed or skipped lookup leaves nothing stale on screen.
        /// </summary>
        private void GetTicketDetails(string uniqueKey = null)
        {
            // Set before the lookup while the search text is still present. Non-empty text yields
            // NoTicketFound, which remains if the lookup fails; a refresh call sees the text
            // already cleared and yields WaitingForTicketScan.
            SetWarningMessage();
            _scanViewModel.Ticket = new TicketViewModel();

            if (uniqueKey == null && !long.TryParse(_scanViewModel.SearchText.Trim(), out _))
            {
                return;
            }

            _selectedLanguageId = _userSettingBusinessLogic.GetSelectedLanguageId();
            _ticket = (uniqueKey == null)
                ? _ticketBusinessLogic.GetTicket(null, _scanViewModel.SearchText.Trim())
                : _ticketBusinessLogic.GetTicket(null, uniqueKey);

            // Ticket not found in PC client
            if (_ticket == null)
            {
                SetWarningMessage();

                return;
            }

            // The event is kept for printing, where its languages, VAT number, infos and location
            // are read.
            _ticketEvent = _eventBusinessLogic.GetEventById(_ticket.TicketType.EventId);

            _scanViewModel.Ticket.MapTicket(_ticket, _selectedLanguageId);
            SetTicketStatus();

            // Cleared only after a successful lookup so the box is ready for the next scan; on
            // failure the typed code stays visible beside the not-found warning.
            _scanViewModel.SearchText = "";
        }

        /// <summary>
        /// Chooses the message from the current search text alone, so callers set it before or
        /// after clearing that text on purpose.
        /// </summary>
        private void SetWarningMessage()
        {
            _scanViewModel.WarningMessage = string.IsNullOrEmpty(_scanViewModel.SearchText)
                ? _resourceManager.GetString("WaitingForTicketScan")
                : _resourceManager.GetString("NoTicketFound");
        }

        /// <summary>
        /// The two grids are toggled together so only one of the scan panel and the order details
        /// is visible at a time.
        /// </summary>
        private void ShowOrderDetails()
        {
            gdScanViewMain.Visibility = Visibility.Collapsed;
            gdOrderDetails.Visibility = Visibility.Visible;
        }

        private void HideOrderDetails()
        {
            gdScanViewMain.Visibility = Visibility.Visible;
            gdOrderDetails.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Status precedence is Entered, then Canceled, then Valid for a paid order, with Unpaid as
        /// the default. Example: a cancelled ticket that was already entered shows Entered, and an
        /// uncancelled ticket on an unpaid order stays Unpaid. The ticket, order and organizer
        /// cancel flags all count as cancelled.
        /// </summary>
        private void SetTicketStatus()
        {
            var ticketStatus = _ticketStatusResourceManager.GetString("Unpaid");
            var ticketStatusColor = _unpaidTicketColor;

            if (_ticketBusinessLogic.HasEntered(_ticket))
            {
                ticketStatus = _ticketStatusResourceManager.GetString("Entered");
                ticketStatusColor = _enteredTicketColor;
            }
            else if (_ticket.IsCancelled || _ticket.Order.IsCancelled || _ticket.CancelledByOrganizer)
            {
                ticketStatus = _ticketStatusResourceManager.GetString("Canceled");
                ticketStatusColor = _cancelledTicketColor;
            }
            else if (_ticket.Order.IsPaid)
            {
                ticketStatus = _ticketStatusResourceManager.GetString("Valid");
                ticketStatusColor = _validTicketColor;
            }

            _scanViewModel.Ticket.Status = ticketStatus;
            _scanViewModel.Ticket.StatusColor = ticketStatusColor;
        }

        /// <summary>
        /// Builds a parameter table of localized labels and ticket, order and event values for the
        /// configured template, then sends the paginated document to the named ticket printer.
        /// Nothing is printed, and no message is shown, when there is no ticket, no printer
        /// settings or no ticket printer name.
        /// </summary>
        private void PrintTicket()
        {
            if (_ticket == null || _printerSettings == null)
            {
                return;
            }

            // The event's default language, or German when none is set, is passed along with the
            // selected language to pick localized names; the template defaults to
            // NormalEpsonPrinter when none is configured.
            var eventLanguageId = (LanguageEnum)(_ticketEvent.DefaultLanguageId ?? (int)LanguageEnum.German);
            var ticketTemplateEnum = (PcClientTicketTemplateEnum)(_printerSettings?.TicketTemplate ?? (int)PcClientTicketTemplateEnum.NormalEpsonPrinter);

            // Names come from MostRecentByLanguage over the event and ticket-type info lists; an
            // empty list gives an empty name without calling it.
            string CurrentLanguageEventName = _ticketEvent.EventInfos.Any() ? Prirerix.Common.Business.Services.CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, _ticketEvent.EventInfos, x => x.Id, eventLanguageId, true).Name : "";
            string CurrentLanguageCategoryName = _ticket.TicketType.TicketTypeInfos.Any() ? Prirerix.Common.Business.Services.CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, _ticket.TicketType.TicketTypeInfos, x => x.Id, eventLanguageId, true).Name : "";
            
            string ticketCode = null;
            // A stored DbCode is printed as it is; otherwise the unique key is split into groups
            // of four with dots. Example: 123456789012 becomes 1234.5678.9012., and the trailing
            // dot is trimmed to give 1234.5678.9012; a 10-character key gives 1234.5678.90.
            if (!string.IsNullOrEmpty(_ticket.DbCode))
            {
                ticketCode = _ticket.DbCode;
            }
            else
            {
                ticketCode = string.IsNullOrEmpty(_ticket.UniqueKey) ? (null) : Regex.Replace(_ticket.UniqueKey, ".{4}", "$0.").TrimEnd('.');
            }
            // This colon-separated date format differs from the dotted @date value below; both are
            // sent to the template.
            var ticketDate = _ticket.BookedDate.ToString("dd:MM:yyyy HH:mm:ss");
            var headerimage = _templateImagePath + "ticketHeader.jpeg";

            var seatDetails = string.Empty;
            // Seat text is built only for tickets with an occupancy. Missing zone, row or seat
            // parts become empty through the null-conditional chain, while their labels stay in
            // place.
            if (_ticket.OccupancyId != null)
            {
                seatDetails = _resourceManager.GetString("Zone") + ": " + _ticket.Occupancy?.Seat?.Zone?.ZoneName
                    + ", " + _resourceManager.GetString("Row") + ": " + _ticket.Occupancy?.Seat?.RowName
                    + ", " + _resourceManager.GetString("Seat") + ": " + _ticket.Occupancy?.Seat?.SeatNumber;
            }

            // Keys are the placeholders the template fills, and Hashtable.Add throws on a
            // duplicate key, so keys added for the email template must stay distinct from these.
            // Money values are rounded to two places, and a missing price or VAT counts as zero.
            // @originalPrice is price minus VAT: 11.90 and 1.90 give 10.00. Entry times print as
            // hh:mm:ss, or empty when absent.
            var ticketParameter = new Hashtable
            {
                { "@mainHeading", _resourceManager.GetString("Ticket") },
                { "@textCode", _resourceManager.GetString("Code") },
                { "@textInvoiceNumber", _resourceManager.GetString("Order") },
                { "@textTicketDate", _resourceManager.GetString("DateAndTime") },
                { "@textStation", _resourceManager.GetString("Station") },
                { "@textVat", _resourceManager.GetString("Vat") },
                { "@textIncludeVat", _resourceManager.GetString("IncludeVat") },
                { "@textNet", _resourceManager.GetString("Net") },
                { "@textGross", _resourceManager.GetString("Gross") },
                { "@textStart", _resourceManager.GetString("Start") },
                { "@textDoorOpen", _resourceManager.GetString("DoorOpen") },
                { "@textTimeOfEntry", _resourceManager.GetString("TimeOfEntry") },
                { "@textFrom", _resourceManager.GetString("From") },
                { "@textTo", _resourceManager.GetString("To") },
                { "@TimeSlotTicketText", _resourceManager.GetString("TimeSlotTicketText") },
                { "@eventName", CurrentLanguageEventName },
                
                { "@date", _ticket.BookedDate.ToString("dd.MM.yyyy HH:mm") },
                { "@ticketTypeName", CurrentLanguageCategoryName},
                { "@ticketTypeStartDate", _ticket.TicketType.Start?.ToString("dd.MM.yyyy HH:mm") },
                { "@ticketTypeDoorOpening", _ticket.TicketType.OpenDoor?.ToString("dd.MM.yyyy HH:mm") },               
                { "@price", Math.Round(_ticket.Price ?? 0,2)},
                { "@currency", _ticket.Order.Currency },                
                { "@ticketCode", ticketCode },
                { "@invoiceNumber", _ticket.Order.InvoiceNr },
                { "@ticketDate", ticketDate },
                { "@stationId", _ticket.Order.Abbreviation ?? "" },
                { "@uniqueKey", string.IsNullOrEmpty(_ticket.DbCode) ? _ticket.UniqueKey : _ticket.DbCode},
                { "@vatAmount", Math.Round(_ticket.Vat ?? 0 ,2) },
                { "@originalPrice", Math.Round((_ticket.Price ?? 0) - (_ticket.Vat ?? 0), 2)},
                { "@ticketVatPercentage", Math.Round(_ticket.TicketVATPercentage ?? 0 , 2) },
                { "@vatNumber", _ticketEvent.VATNumber ?? "" },
                { "@headerImage", headerimage },
                { "@seatDetails", seatDetails },
                { "@hidePrirerixLogo", _printerSettings?.HidePrirerixLogoOnTicket ?? false },
                { "@timeOfEntryFrom", _ticket.TimeOfEntryFrom == null ? "" : _ticket.TimeOfEntryFrom == null ? null : _ticket.TimeOfEntryFrom.Value.ToString("hh\\:mm\\:ss") },
                { "@timeOfEntryTo", _ticket.TimeOfEntryTo == null ? "" : _ticket.TimeOfEntryTo == null ? null : _ticket.TimeOfEntryTo.Value.ToString("hh\\:mm\\:ss") },
                { "@ticketTypeDateStart", _ticket.TicketType.Start?.ToString("dd.MM.yyyy") },
                { "@ticketTypeDoorOpenTime", _ticket.TicketType.OpenDoor?.ToString("HH:mm") },
                { "@ticketInsurance", Math.Round(_ticket.InsuranceAmount ?? 0, 2).ToString("0.00")},
                { "@ticketTypeTimeStart", _ticket.TicketType.Start?.ToString("HH:mm") },
                { "@ticketTypeTimeEnd", _ticket.TicketType.End?.ToString("HH:mm") },
                };

            // The Prirerix_user_email template gets extra labels plus buyer name, organizer, venue
            // and separate seat fields.
            if (ticketTemplateEnum == PcClientTicketTemplateEnum.Prirerix_user_email)
            {
                ticketParameter.Add("@textDate", _resourceManager.GetString("Date"));
                ticketParameter.Add("@textOpenDoor", _resourceManager.GetString("DoorOpening"));
                ticketParameter.Add("@textBegin", _resourceManager.GetString("Begin"));
                ticketParameter.Add("@textEnd", _resourceManager.GetString("End"));
                ticketParameter.Add("@textPrice", _resourceManager.GetString("Price"));
                ticketParameter.Add("@textTicketInsuranceInclude", _resourceManager.GetString("TicketInsuranceInclude"));
                ticketParameter.Add("@textSector", _resourceManager.GetString("Sector"));
                ticketParameter.Add("@textPlace", _resourceManager.GetString("Place"));
                ticketParameter.Add("@textOrderAndTicketCode", _resourceManager.GetString("OrderAndTicketCode"));
                ticketParameter.Add("@textRow", _resourceManager.GetString("Row"));
                ticketParameter.Add("@textSeat", _resourceManager.GetString("Seat"));
                ticketParameter.Add("@textTicketType", _resourceManager.GetString("TicketType"));
                ticketParameter.Add("@textName", _resourceManager.GetString("Name"));
                ticketParameter.Add("@textOrganizer", _resourceManager.GetString("Organizer"));

                var CurrentLanguageOrganizerName = _ticketEvent.EventInfos.Any()
                    ? Prirerix.Common.Business.Services.CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)_selectedLanguageId, _ticketEvent.EventInfos, x => x.Id, eventLanguageId, true)
                        .OrganizerNameOnTickets
                    : "";
                string place = string.Empty;
                // Each name part falls back separately to the order buyer's address. Example: a
                // ticket with only its last name set prints the buyer's first name, a space, and
                // the ticket's last name.
                string name = (string.IsNullOrEmpty(_ticket.FirstName)
                    ? _ticket.Order?.OrganizerBuyer?.Address?.FirstName ?? ""
                    : _ticket.FirstName) + " " +
                      (string.IsNullOrEmpty(_ticket.LastName)
                          ? _ticket.Order?.OrganizerBuyer?.Address?.LastName ?? ""
                          : _ticket.LastName);

                // Venue text uses the location info in the selected language, or else the first
                // one, formatted as name, street and number, postal code and city; with no
                // location or no infos it stays empty.
                if (_ticketEvent.LocationId != null)
                {
                    var locationInfo = _locationInfoBusinessLogic.GetLocationInfosByLocationId(_ticketEvent.LocationId.Value);
                    if (locationInfo != null && locationInfo.Count > 0)
                    {
                        var firstLocationInfo = locationInfo.FirstOrDefault((li) => li.LanguageId == _selectedLanguageId);
                        if (firstLocationInfo == null) {
                            firstLocationInfo = locationInfo.First();
                        }

                        if (firstLocationInfo != null) {
                            place = firstLocationInfo.Name + ", " + firstLocationInfo.Street + " " + firstLocationInfo.StreetNumber + ", " + firstLocationInfo.PostalCode + " " + firstLocationInfo.City;
                        }
                    }
                }

                ticketParameter.Add("@name", name);
                ticketParameter.Add("@organizer", CurrentLanguageOrganizerName);
                ticketParameter.Add("@place", place);

                // Seat fields are added only for tickets with an occupancy; other tickets send no
                // @sector, @row or @seat keys.
                if (_ticket.OccupancyId != null) {
                    ticketParameter.Add("@sector", _ticket.Occupancy?.Seat?.Zone?.ZoneName);
                    ticketParameter.Add("@row", _ticket.Occupancy?.Seat?.RowName);
                    ticketParameter.Add("@seat", _ticket.Occupancy?.Seat?.SeatNumber);
                }

            }

            // The print queue is opened by name on the local print server, and PrintDocument sends
            // the pages without showing the dialog.
            string ticketPrinter = _printerSettings?.TicketPrinter;
            if (!string.IsNullOrEmpty(ticketPrinter))
            {
                PrintDialog pd = new PrintDialog
                {
                    PageRangeSelection = PageRangeSelection.AllPages,
                    UserPageRangeEnabled = true,
                    PrintQueue = new System.Printing.PrintQueue(new System.Printing.PrintServer(), ticketPrinter)
                };

                DocumentPaginator pageToPrint = _printerBusinessLogic.GetTicket(ticketTemplateEnum, ticketParameter);
                pd.PrintDocument(pageToPrint, "Printing Ticket");
            }
        }

        /// <summary>
        /// Prints a badge for _ticket using badge settings stored as JSON. Missing printer
        /// settings, a zero BadgeSettingsId or an empty badge printer name show the
        /// check-printer-settings message. A settings id with no stored record returns without any
        /// message.
        /// </summary>
        private void PrintBadge()
        {
            if (_printerSettings == null || _printerSettings.BadgeSettingsId == 0 || string.IsNullOrEmpty(_printerSettings?.BadgePrinter))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckPrinterSettings"));
                return;
            }

            var badgeSettings = _badgeSettingsBusinessLogic.GetBadgeSettingsById(_printerSettings.BadgeSettingsId);
            if (badgeSettings == null)
            {
                return;
            }

            var badgeData = new BadgeData();
            // The stored settings text becomes BadgeDetails, which is used both to fill BadgeData
            // from the ticket and to lay out the badge document.
            var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(badgeSettings.SettingsText);

            badgeData.MapTicket(badgeDetails, _ticket);

            DocumentPaginator pageToPrint = _printerBusinessLogic.GetBadge(badgeData, badgeDetails);

            PrintDialog pd = new PrintDialog
            {
                PageRangeSelection = PageRangeSelection.AllPages,
                UserPageRangeEnabled = true,
                PrintQueue = new System.Printing.PrintQueue(new System.Printing.PrintServer(), _printerSettings?.BadgePrinter)
            };

            pd.PrintDocument(pageToPrint, "Printing Badge");
        }
        #endregion
        #endregion
    }
}
