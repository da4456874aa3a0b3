/*
 * Sets up and refreshes a ticket booking screen for a point of sale. The constructor reads the
 * point-of-sale id, currency, template path, VAT number and Paytec base URL from app settings,
 * stores the injected business-logic services, and creates the confirmation popups once with their
 * handlers attached. SetTicketBookingScreen is the entry point each time the screen is shown. It
 * loads the user's pairing, language and organizer settings, checks the cash transaction state,
 * binds events, decides whether to keep the current local order or start a new one, and then shows
 * the single or multiple booking layout. The two past-time-slot handlers share
 * _selectedPastTimeSlotDefinitionId, where zero means no slot is waiting for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Packaging;
using System.Linq;
using System.Net.WebSockets;
using System.Printing;
using System.Resources;
using System.Text.Json;
using System.Timers;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using Newtonsoft.Json;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.TicketBooking;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.Common;
using Prirerix.PCClient.Views.PCClientEventArgs;
using Image = System.Windows.Controls.Image;
using PrinterSettings = Prirerix.PCClient.Models.PrinterSettings;

namespace Prirerix.PCClient.Views.TicketBooking
{
    public partial class TicketBookingView : UserControl
    {
        private readonly ITicketTypeBusinessLogic _ticketTypeBusinessLogic;
        private readonly ITicketBusinessLogic _ticketBusinessLogic;
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly IEventBusinessLogic _eventBusinessLogic;
        private readonly ILocalOrderBusinessLogic _localOrderBusinessLogic;
        private readonly ILocalTicketBusinessLogic _localTicketBusinessLogic;
        private readonly IPointOfSaleBusinessLogic _pointOfSaleBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;
        private readonly IScanLogBusinessLogic _scanLogBusinessLogic;
        private readonly IPromotionBusinessLogic _promotionBusinessLogic;
        private readonly IPromotionCodeBusinessLogic _promotionCodeBusinessLogic;
        private readonly IZoneBusinessLogic _zoneBusinessLogic;
        private readonly ISeatBusinessLogic _seatBusinessLogic;
        private readonly ISeatOccupancyBusinessLogic _seatOccupancyBusinessLogic;
        private readonly IEventCalculationDefinitionBusinessLogic _eventCalculationDefinitionBusinessLogic;
        private readonly IUnlockedPromotionTicketTypeBusinessLogic _unlockedPromotionTicketTypeBusinessLogic;
        private readonly IZoneEventBusinessLogic _zoneEventBusinessLogic;
        private readonly ITicketTypeByPointOfSaleBusinessLogic _ticketTypeByPointOfSaleBusinessLogic;
        private readonly IBadgeSettingsBusinessLogic _badgeSettingsBusinessLogic;
        private readonly ITimeSlotDefinitionEventBusinessLogic _timeSlotDefinitionEventBusinessLogic;
        private readonly ITimeSlotDefinitionTicketTypeBusinessLogic _timeSlotDefinitionTicketTypeBusinessLogic;
        private readonly ITimeSlotAvailabilityOverrideBusinessLogic _timeSlotAvailabilityOverrideBusinessLogic;
        private readonly ILocationBusinessLogic _locationBusinessLogic;
        private readonly ICashierTransactionBusinessLogic _cashierTransactionBusinessLogic;
        private readonly IPayTecPaymentBusinessLogic _payTecPaymentBusinessLogic;
        private readonly VellaTro _vellaTro;
        private readonly ResourceManager _resourceManager;
        private PCClientWindow _pcClientWindow;
        private readonly TicketBookingAddressView _ticketBookingAddressView;
        private readonly TicketBookingViewModel _ticketBookingViewModel;
        private EventCalculationDefinition _eventCalculationDefinition;
        private IDictionary<int, TicketType> _ticketTypes;
        private IDictionary<string, HashSet<int>> _unlockedPromotionsTicketTypes;
        private IDictionary<int, Tuple<int, int?>> _ticketSeats;
        private List<int> _userSelectedEventIds;
        private List<int> _userSelectedTicketTypeIds;
        private IDictionary<int, TicketType> _addedTicketsTicketTypes;
        private int _selectedLanguageId;
        private int _selectedEventOrganizerId;
        private readonly CashPaymentConfirmationPopUp _paymentByCashConfirmationPopup;
        private readonly ConfirmationPopupUp _paymentByInvoiceConfirmationPopup;
        private readonly ConfirmationPopupUp _paymentByCreditCardConfirmationPopup;
        private readonly ConfirmationPopupUp _scanLogConfirmationPopup;
        private readonly ConfirmationPopupUp _ticketPrintConfirmationPopup;
        private readonly ConfirmationPopupUp _ticketPdfPrintConfirmationPopup;
        private readonly ConfirmationPopupUp _badgePrintConfirmationPopup;
        private readonly ConfirmationPopupUp _receiptPrintConfirmationPopup;
        private readonly MultipleTicketBookingPopupUp _multipleTicketsAddingPopup;
        private readonly ConfirmationPopupUp _clearTicketsPopupUp;
        private readonly ConfirmationPopupUp _pastTimeSlotConfirmationPopupUp;
        private readonly MsgBox _msgBox;
        private readonly InformationPopup _informationPopup;
        private string _terminalPairingCode;
        private PrinterSettings _printerSettings;
        private PCClientSettings _pcClientSettings;
        private string _stationId;
        private int _organizerIdOfLoginUser;
        /// <summary>
        /// Id of the time slot waiting on the past-time-slot popup; both of that popup's handlers
        /// reset it to 0 once they act on it.
        /// </summary>
        private int _selectedPastTimeSlotDefinitionId;
        private readonly int _pointOfSaleId;
        private string _defaultCurrency;
        private readonly string _templateImagePath;
        private readonly string _prirerixVatNumber;
        private readonly string _paytecBaseUrl;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
        /// StopUpdateSeatStatusesTimer is the only place in this code that touches it.
        /// </summary>
        private System.Timers.Timer _updateSeatStatusesTimer;
        private bool _isSeatStatusSyncing;
        /// <summary>
        /// Created in the constructor with a 200 ms interval; being a DispatcherTimer, its Tick
        /// runs on the UI thread. It is used alongside _isTicketTypeDoubleClick.
        /// </summary>
        private DispatcherTimer _ticketTypeDoubleClickTimer;
        private bool _isTicketTypeDoubleClick;
        private int _selectedTicketTypeIdToAddTicket;
        private PaytecApiHelper _paytecApiHelper;
        private PaytecPairResponse _paytecPairDetails;
        /// <summary>
        /// The order being built at this station. SetTicketBookingScreen keeps it or replaces it
        /// through CreateNewLocalOrder, and reads IsCompleted, OrderId, DateCreated and
        /// LocalTickets from it.
        /// </summary>
        private LocalOrder _localOrder;
        /// <summary>
        /// Must be set before SetTicketBookingScreen runs, because that method reads it to choose
        /// between the single and multiple booking layouts.
        /// </summary>
        public bool IsSingleTicketBooking { get; set; }

        private double _scale = 1d;
        /// <summary>
        /// These brushes are looked up once, when the control is constructed. FindResource throws
        /// if a key is absent from the application resources, so every one of these six keys must
        /// exist or construction fails.
        /// </summary>
        private readonly SolidColorBrush _availableSeatColor = (SolidColorBrush)Application.Current.FindResource("AvailableSeatColor");
        private readonly SolidColorBrush _reservedOrganizerSeatColor = (SolidColorBrush)Application.Current.FindResource("ReservedOrganizerSeatColor");
        private readonly SolidColorBrush _unavailableSeatColor = (SolidColorBrush)Application.Current.FindResource("UnavailableSeatColor");
        private readonly SolidColorBrush _tableSeatColor = (SolidColorBrush)Application.Current.FindResource("TableSeatColor");
        private readonly SolidColorBrush _defaultSeatColor = (SolidColorBrush)Application.Current.FindResource("DefaultSeatColor");
        private readonly SolidColorBrush _selectedSeatColor = (SolidColorBrush)Application.Current.FindResource("SelectedSeatColor");

        /// <summary>
        /// Builds the control once: it loads configuration, stores the services, hosts the address
        /// view, sets the view model as DataContext and subscribes every popup handler. The popups
        /// are kept and reused, so handlers are not subscribed again later.
        /// </summary>
        public TicketBookingView(IUserSettingBusinessLogic userSettingBusinessLogic, IEventBusinessLogic eventBusinessLogic,
            ITicketTypeBusinessLogic ticketTypeBusinessLogic, TicketBookingAddressView ticketBookingAddressView,
            ILocalOrderBusinessLogic localOrderBusinessLogic, IPointOfSaleBusinessLogic pointOfSaleBusinessLogic,
            IPrinterBusinessLogic printerBusinessLogic, IUnlockedPromotionTicketTypeBusinessLogic unlockedPromotionTicketTypeBusinessLogic,
            ILoginUserPCClientSettingsBusinessLogic loginUserPcClientSettingsBusinessLogic, IScanLogBusinessLogic scanLogBusinessLogic,
            IZoneBusinessLogic zoneBusinessLogic, ISeatOccupancyBusinessLogic seatOccupancyBusinessLogic,
            ISeatBusinessLogic seatBusinessLogic, IEventCalculationDefinitionBusinessLogic eventCalculationDefinitionBusinessLogic,
            ISeatMapBusinessLogic seatMapBusinessLogic, IPromotionBusinessLogic promotionBusinessLogic, IPromotionCodeBusinessLogic promotionCodeBusinessLogic,
            IZoneEventBusinessLogic zoneEventBusinessLogic, ITicketTypeByPointOfSaleBusinessLogic ticketTypeByPointOfSaleBusinessLogic,
            ILocalTicketBusinessLogic localTicketBusinessLogic, ITicketBusinessLogic ticketBusinessLogic, IBadgeSettingsBusinessLogic badgeSettingsBusinessLogic,
            ITimeSlotDefinitionEventBusinessLogic timeSlotDefinitionEventBusinessLogic,
            ITimeSlotDefinitionTicketTypeBusinessLogic timeSlotDefinitionTicketTypeBusinessLogic,
            ITimeSlotAvailabilityOverrideBusinessLogic timeSlotAvailabilityOverrideBusinessLogic,
            ILocationBusinessLogic locationBusinessLogic, ICashierTransactionBusinessLogic cashierTransactionBusinessLogic,
            IPayTecPaymentBusinessLogic payTecPaymentBusinessLogic,
            VellaTro vellaTro)
        {
            InitializeComponent();

            _resourceManager = new ResourceManager(typeof(Resources.TicketBooking.TicketBooking));
            // Convert.ToInt32 turns a missing setting (null) into 0 and throws FormatException on
            // non-numeric text.
            _pointOfSaleId = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("PointOfSaleId"));
            _defaultCurrency = System.Configuration.ConfigurationManager.AppSettings.Get("DefaultCurrency");
            // The null-conditional leaves the path null when the key is missing. The Paytec URL
            // below has no such guard, so that key must be present.
            _templateImagePath = System.Configuration.ConfigurationManager.AppSettings.Get("TemplateImagePath")?.ToLower();
            _prirerixVatNumber = System.Configuration.ConfigurationManager.AppSettings.Get("PrirerixVatNumber");
            _paytecBaseUrl = System.Configuration.ConfigurationManager.AppSettings.Get("PaytecBaseUrl").ToLower();

            _userSettingBusinessLogic = userSettingBusinessLogic;
            _eventBusinessLogic = eventBusinessLogic;
            _ticketTypeBusinessLogic = ticketTypeBusinessLogic;
            _localOrderBusinessLogic = localOrderBusinessLogic;
            _pointOfSaleBusinessLogic = pointOfSaleBusinessLogic;
            _printerBusinessLogic = printerBusinessLogic;
            _loginUserPCClientSettingsBusinessLogic = loginUserPcClientSettingsBusinessLogic;
            _scanLogBusinessLogic = scanLogBusinessLogic;
            _zoneBusinessLogic = zoneBusinessLogic;
            _seatBusinessLogic = seatBusinessLogic;
            _seatOccupancyBusinessLogic = seatOccupancyBusinessLogic;
            _promotionBusinessLogic = promotionBusinessLogic;
            _zoneEventBusinessLogic = zoneEventBusinessLogic;
            _eventCalculationDefinitionBusinessLogic = eventCalculationDefinitionBusinessLogic;
            _unlockedPromotionTicketTypeBusinessLogic = unlockedPromotionTicketTypeBusinessLogic;
            _ticketTypeByPointOfSaleBusinessLogic = ticketTypeByPointOfSaleBusinessLogic;
            _localTicketBusinessLogic = localTicketBusinessLogic;
            _ticketBusinessLogic = ticketBusinessLogic;
            _badgeSettingsBusinessLogic = badgeSettingsBusinessLogic;
            _timeSlotDefinitionEventBusinessLogic = timeSlotDefinitionEventBusinessLogic;
            _timeSlotDefinitionTicketTypeBusinessLogic = timeSlotDefinitionTicketTypeBusinessLogic;
            _timeSlotAvailabilityOverrideBusinessLogic = timeSlotAvailabilityOverrideBusinessLogic;
            _locationBusinessLogic = locationBusinessLogic;
            _cashierTransactionBusinessLogic = cashierTransactionBusinessLogic;
            _promotionCodeBusinessLogic = promotionCodeBusinessLogic;
            _payTecPaymentBusinessLogic = payTecPaymentBusinessLogic;
            // Only these two collections start empty here. The other dictionaries and lists
            // declared above stay null until they are assigned.
            _unlockedPromotionsTicketTypes = new Dictionary<string, HashSet<int>>();
            _ticketTypes = new Dictionary<int, TicketType>();

            _ticketBookingAddressView = ticketBookingAddressView;
            // The address view is the injected instance shown in ccAddress, and its Back and Save
            // events are routed back into this control.
            _ticketBookingAddressView.BackButtonClick += TicketBookingAddressView_BackButtonClick;
            _ticketBookingAddressView.SaveAddressButtonClick += TicketBookingAddressView_SaveAddressButtonClick;

            _ticketBookingViewModel = new TicketBookingViewModel();
            // All bindings in the XAML resolve against this single view model instance, which the
            // handlers below also change directly.
            DataContext = _ticketBookingViewModel;

            ccAddress.Content = _ticketBookingAddressView;

            // The cash popup is its own type with a confirm event. The others share
            // ConfirmationPopupUp, and some of them have OK and No handlers.
            _paymentByCashConfirmationPopup = new CashPaymentConfirmationPopUp();
            _paymentByCashConfirmationPopup.ConfirmPaymentButtonClick += PaymentByCashConfirmationPopup_ConfirmPaymentButtonClick;

            _paymentByInvoiceConfirmationPopup = new ConfirmationPopupUp();
            _paymentByInvoiceConfirmationPopup.OkButtonClick += PaymentByInvoiceConfirmationPopup_OkButtonClick;

            _paymentByCreditCardConfirmationPopup = new ConfirmationPopupUp();
            _paymentByCreditCardConfirmationPopup.OkButtonClick += PaymentByCreditCardConfirmationPopup_OkButtonClick;

            _scanLogConfirmationPopup = new ConfirmationPopupUp();
            _scanLogConfirmationPopup.OkButtonClick += ScanLogConfirmationPopup_OkButtonClick;
            _scanLogConfirmationPopup.NoButtonClick += ScanLogConfirmationPopup_NoButtonClick;

            _ticketPrintConfirmationPopup = new ConfirmationPopupUp();
            _ticketPrintConfirmationPopup.OkButtonClick += TicketPrintConfirmationPopup_OkButtonClick;
            _ticketPrintConfirmationPopup.NoButtonClick += TicketPrintConfirmationPopup_NoButtonClick;

            _ticketPdfPrintConfirmationPopup = new ConfirmationPopupUp();
            _ticketPdfPrintConfirmationPopup.OkButtonClick += TicketPdfPrintConfirmationPopup_OkButtonClick;
            _ticketPdfPrintConfirmationPopup.NoButtonClick += TicketPdfPrintConfirmationPopup_NoButtonClick;

            _badgePrintConfirmationPopup = new ConfirmationPopupUp();
            _badgePrintConfirmationPopup.OkButtonClick += BadgePrintConfirmationPopup_OkButtonClick;
            _badgePrintConfirmationPopup.NoButtonClick += BadgePrintConfirmationPopup_NoButtonClick;

            _receiptPrintConfirmationPopup = new ConfirmationPopupUp();
            _receiptPrintConfirmationPopup.OkButtonClick += ReceiptPrintConfirmationPopup_OkButtonClick;
            _receiptPrintConfirmationPopup.NoButtonClick += ReceiptPrintConfirmationPopup_NoButtonClick;

            // MsgBox and InformationPopup are shared instances taken from a static Instance
            // property rather than created per view.
            _msgBox = MsgBox.Instance;
            _informationPopup = InformationPopup.Instance;
            // Because the information popup is shared, this subscription lives as long as that
            // instance does. Each constructed TicketBookingView adds another handler to it.
            _informationPopup.CancelButtonClick += Payment_CancelButtonClick;

            _vellaTro = vellaTro;
            // Clicks closer together than this interval can be told apart from single clicks by
            // the Tick handler together with _isTicketTypeDoubleClick.
            _ticketTypeDoubleClickTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(200) };
            _ticketTypeDoubleClickTimer.Tick += TicketTypeDoubleClickTimer_Tick;

            _multipleTicketsAddingPopup = new MultipleTicketBookingPopupUp();
            _multipleTicketsAddingPopup.AddTicketsButtonClick += MultipleTicketsAddingPopup_AddTicketsButtonClick;

            _clearTicketsPopupUp = new ConfirmationPopupUp();
            _clearTicketsPopupUp.OkButtonClick += ClearTicketsPopupUp_OkButtonClick;
            _clearTicketsPopupUp.NoButtonClick += ClearTicketsPopupUp_NoButtonClick;

            _pastTimeSlotConfirmationPopupUp = new ConfirmationPopupUp();
            _pastTimeSlotConfirmationPopupUp.OkButtonClick += PastTimeSlotConfirmationPopupUp_OkButtonClick; ;
            _pastTimeSlotConfirmationPopupUp.NoButtonClick += PastTimeSlotConfirmationPopupUp_NoButtonClick;
        }

        /// <summary>
        /// Declining drops the pending past slot and clears the grid selection, so the row the user
        /// clicked does not stay highlighted.
        /// </summary>
        private void PastTimeSlotConfirmationPopupUp_NoButtonClick(object sender, EventArgs e)
        {
            _selectedPastTimeSlotDefinitionId = 0;
            dgTimeSlotSelection.SelectedItem = null;
        }

        /// <summary>
        /// Accepting switches the view model to the pending slot and rebinds ticket types for it.
        /// </summary>
        private void PastTimeSlotConfirmationPopupUp_OkButtonClick(object sender, EventArgs e)
        {
            // TimeSlots?.Count > 1 is false both when TimeSlots is null and when it holds 0 or 1
            // entries, so in those cases nothing changes. These early returns also leave the
            // pending id as it is.
            if (_selectedPastTimeSlotDefinitionId <= 0 || !(_ticketBookingViewModel.TimeSlots?.Count > 1))
            {
                return;
            }

            // An id that no longer matches any listed slot returns without changing the selection.
            TimeSlotDefinitionViewModel timeSlot = _ticketBookingViewModel.TimeSlots.FirstOrDefault(ts => ts.Id == _selectedPastTimeSlotDefinitionId);

            if (timeSlot == null)
            {
                return;
            }

            _ticketBookingViewModel.SelectedTimeSlot = timeSlot;
            _selectedPastTimeSlotDefinitionId = 0;
            dgTimeSlotSelection.SelectedItem = null;
            // Ticket types are rebound only after SelectedTimeSlot is set, so the rebinding sees
            // the newly chosen slot.
            BindSelectedTicketTypes();
        }

        /// <summary>
        /// Called each time the screen is shown. Every settings value is read again on each call,
        /// so changes made elsewhere take effect the next time the screen appears.
        /// </summary>
        public void SetTicketBookingScreen()
        {
            // Window.GetWindow returns null while the control is not yet inside a window. Because
            // of ??=, a null result is simply tried again on the next call, and once found the
            // window is kept.
            _pcClientWindow ??= Window.GetWindow(this) as PCClientWindow;

            _paytecApiHelper = PaytecApiHelper.GetInstance(_paytecBaseUrl);
            var paytecPairDetails = _userSettingBusinessLogic.GetPaytecPairingInfo();
            // A null or empty stored pairing string gives null pair details. Anything else is
            // deserialized with Newtonsoft.Json into PaytecPairResponse.
            _paytecPairDetails = !string.IsNullOrEmpty(paytecPairDetails) ? JsonConvert.DeserializeObject<PaytecPairResponse>(paytecPairDetails) : null;

            _terminalPairingCode = _userSettingBusinessLogic.GetTerminalPairingCode();
            _selectedLanguageId = _userSettingBusinessLogic.GetSelectedLanguageId();
            var selectedOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
            DateTime? cacheClearDate;

            // When the check fails, both booking layouts are hidden and the method returns before
            // events are bound or the order is checked. cacheClearDate is only used after this
            // check passes.
            if (!CheckCashTransctionActivated(selectedOrganizerId, out cacheClearDate))
            {
                gdMultipleTicketBooking.Visibility = Visibility.Collapsed;
                gdSingleTicketBooking.Visibility = Visibility.Collapsed;
                return;
            }
            BindSelectedEvents();
            // && binds tighter than ||, so the last part means the order is null or completed. A
            // new order is therefore started when the organizer changed, when events exist but the
            // selected event has Id 0, or when there is no open order. Example: previous organizer
            // 5, selected organizer 5, selected event Id 7, open order, so this goes to the else
            // branch.
            if (_selectedEventOrganizerId != selectedOrganizerId ||
                (_ticketBookingViewModel.Events?.Count > 0 && _ticketBookingViewModel.SelectedEvent?.Id == 0) || (_localOrder != null && _localOrder.IsCompleted || _localOrder == null))
            {
                _selectedEventOrganizerId = selectedOrganizerId;
                CreateNewLocalOrder();
            }
            else
            {
                // An open order that has a server OrderId is kept only while its shop basket still
                // exists and the API is reachable. If either check fails, a new order replaces it.
                if (_localOrder?.OrderId != null)
                {
                    if (!_localOrderBusinessLogic.IsExistShopBasketOrder(_localOrder.OrderId.Value))
                    {
                        _selectedEventOrganizerId = selectedOrganizerId;
                        CreateNewLocalOrder();
                    }
                    else if (!_vellaTro.HasConnectionToApi)
                    {
                        _selectedEventOrganizerId = selectedOrganizerId;
                        CreateNewLocalOrder();
                    }
                }
                else if (_localOrder?.OrderId == null && _vellaTro.HasConnectionToApi)
                {
                    _selectedEventOrganizerId = selectedOrganizerId;
                    CreateNewLocalOrder();
                }
            }

            // A cache clear dated after the order's creation forces a fresh order even if the
            // steps above just kept one or just made one. In the second case, CreateNewLocalOrder
            // runs twice in a single call.
            if (cacheClearDate != null && _localOrder != null && cacheClearDate > _localOrder.DateCreated)
            {
                _selectedEventOrganizerId = selectedOrganizerId;
                CreateNewLocalOrder();
            }
            // The promotion code input is set up before the layout is chosen, and it runs on both
            // booking paths.
            DisplayPromotionCodeInput();
            if (!IsSingleTicketBooking)
            {
                gdAddPromoCode.Visibility = Visibility.Visible;
                gdNewPromoCode.Visibility = Visibility.Collapsed;
                // In multi-ticket mode, the add-promo-code grid is shown and the new-promo-code
                // grid hidden before switching to the multiple booking view.
                ShowMultipleTicketBookingView();
            }
            else
            {
                // In single-ticket mode, the address and ticket-type selection areas are shown and
                // the multiple booking grid and the single-ticket promo code area are hidden.
                gdAddress.Visibility = Visibility.Visible;
                gdMultipleTicketBooking.Visibility = Visibility.Collapsed;
                gdSingleTicketBooking.Visibility = Visibility.Visible;
                gdSingleTicketPromoCode.Visibility = Visibility.Collapsed;
                gdSingleTicketTicketTypeSelection.Visibility = Visibility.Visible;
            }

            // This runs only when the current order already holds tickets, for example an order
            // kept from a previous visit to the screen. It restores the per-type ticket counts and
            // the payment buttons.
            if (_localOrder?.LocalTickets?.Count > 0)
            {
                UpdateNumberOfTicketsCountInTicketType();
                SetPaymentButtons();
            }
        }

        /// <summary>
        /// The null-conditional makes this do nothing when the seat status timer has never been
        /// created.
        /// </summary>
        public void StopUpdateSeatStatusesTimer()
        {
            _updateSeatStatusesTimer?.Stop();
        }
    }
}
