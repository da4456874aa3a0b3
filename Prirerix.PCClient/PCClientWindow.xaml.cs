/*
 * Hosts the main point-of-sale window. A menu swaps shared views into one content area, and a set
 * of System.Timers timers keeps local data in step with the server. Each sync area follows one
 * pattern: a Set…Timer method builds an auto-resetting timer whose Elapsed handler calls the
 * matching Handle… method, and the constructor runs each handler once before starting its timer.
 * Handlers resolve business-logic services from a fresh DI scope per run and raise a per-area bool
 * flag while working; IsSynchronizing ORs most of these flags together. On load the window seeds
 * default settings and connects the payment terminal, and closing disconnects it before the
 * process exits.
 */
using System.IO;
using System.Resources;
using System.Windows.Media;
using Prirerix.Common.Enumerations.Extensions;
using System.Windows;
using System.Timers;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.MainWindow;
using Prirerix.PCClient.Views.BadgePrinting;
using Prirerix.PCClient.Views.Cashier;
using Prirerix.PCClient.Views.Common;
using Prirerix.PCClient.Views.EventSelection;
using Prirerix.PCClient.Views.GuestList;
using Prirerix.PCClient.Views.PCClientEventArgs;
using Prirerix.PCClient.Views.Scan;
using Prirerix.PCClient.Views.Settings;
using Prirerix.PCClient.Views.TicketBooking;

namespace Prirerix.PCClient
{
    public partial class PCClientWindow
    {
        #region Variables
        /// <summary>
        /// Views are injected once and reused: the menu handlers swap these same instances into
        /// ccView rather than creating new ones, so each view keeps its state between visits.
        /// </summary>
        private readonly GuestListView _guestListView;
        private readonly OrganizerSelectionPopupWindow _organizerSelectionPopupWindow;
        private readonly EventSelectionView _eventSelectionView;
        private readonly TopBarView _topBarView;
        private readonly TicketBookingView _ticketBookingView;
        private readonly SettingsView _settingsView;
        private readonly GeneralSettingsView _generalSettingsView;
        private readonly ScanView _scanView;
        private readonly BadgePrintingView _badgePrintingView;
        private readonly CashierView _cashierView;
        /// <summary>
        /// Source of API reachability: the connection timer awaits its GetApiStatus, and the local
        /// order, badge settings and cashier handlers return early when its HasConnectionToApi is
        /// false.
        /// </summary>
        private readonly VellaTro _vellaTro;
        private readonly ResourceManager _mainWindowResource;
        /// <summary>
        /// Every handler and click method opens its own scope from this factory and disposes it
        /// with a using declaration, so scoped services live for one operation only.
        /// </summary>
        private readonly IServiceScopeFactory _scopeFactory;
        /// <summary>
        /// Base address for the payment terminal API. It is read from the PaytecBaseUrl app setting
        /// and lowercased in the constructor, so a missing setting makes that ToLower call throw.
        /// </summary>
        private readonly string _paytecBaseUrl;
        /// <summary>
        /// Read by the organizer-selection hide handler: the general settings are rebound only when
        /// this equals "GeneralSettings" after an organizer is chosen.
        /// </summary>
        public string SelectedMenu { get; set; }

        /// <summary>
        /// Busy flags, one per sync area. Each handler sets its flag on entry and clears it on each
        /// return path it has. Timer callbacks run on thread-pool threads, so these plain bools are
        /// read and written from several threads without locking. Only the order and promotion
        /// handlers also test their flag to skip a run that would overlap one already in progress.
        /// </summary>
        private bool _eventSyncing;
        private bool _pointOfSaleSyncing;
        private bool _promotionSyncing;
        private bool _pCClientSettingsSyncing;
        private bool _seatMapSyncing;
        private bool _occupancySyncing;
        private bool _addressSyncing;
        private bool _eventCalculationDefinitionSyncing;
        private bool _currencyConversionSyncing;
        private bool _countryVatRateSyncing;
        private bool _organizerByPointOfSaleSyncing;
        private bool _zoneEventsSyncing;
        private bool _deliveryPaymentFeeSyncing;
        private bool _loginUserOrganizerSyncing;
        /// <summary>
        /// Unlike its siblings this flag is public; HandleSetSyncOrdersTimer uses it both as a busy
        /// flag and as a re-entry guard.
        /// </summary>
        public bool _orderSynching;
        private bool _localOrderSynching;
        private bool _badgeSettingsSynching;
        private bool _timeSlotDefinitionEventSynching;
        private bool _cashierTransactionSynching;
        
        /// <summary>
        /// These timers are public so they can be stopped and restarted from outside the sync
        /// region; Window_ContentRendered restarts four of them after it picks an organizer by
        /// itself.
        /// </summary>
        public System.Timers.Timer EventSyncTimer;
        public System.Timers.Timer EventCalculationDefinitionSyncTimer;
        public System.Timers.Timer OrganizerByPointOfSaleSyncTimer;
        public System.Timers.Timer ZoneEventsSyncTimer;
        public System.Timers.Timer DeliveryPaymentFeeTimer;
        public System.Timers.Timer OrderSyncTimer;
        public System.Timers.Timer BadgeSettingsSyncTimer;
        public System.Timers.Timer TimeSlotDefinitionEventSyncTimer;

        private System.Timers.Timer _pointOfSaleSyncTimer;
        private System.Timers.Timer _promotionSyncTimer;
        public System.Timers.Timer PCClientSettingsSyncTimer;
        private System.Timers.Timer _seatMapSyncTimer;
        private System.Timers.Timer _occupancySyncTimer;
        private System.Timers.Timer _checkConnectionTimer;
        private System.Timers.Timer _addressSyncTimer;
        private System.Timers.Timer _countryVatRateSyncTimer;
        private System.Timers.Timer _currencyConversionSyncTimer;
        private System.Timers.Timer _deleteNotCompletedLocalOrdersTimer;
        private System.Timers.Timer _loginUserOrganizerSyncTimer;
        private System.Timers.Timer _localOrderSyncTimer;
        private System.Timers.Timer _deleteTicketsPdfTimer;
        private System.Timers.Timer _cashierTransactionsSyncTimer;
        /// <summary>
        /// Shared message box instance used for terminal and password errors.
        /// </summary>
        private readonly MsgBox _msgBox;
        private readonly LoggedInUserConfirmationPopUp _loggedInUserConfirmationPopUp;
        /// <summary>
        /// Set after the closing handler's terminal disconnect has finished or failed; the second
        /// closing pass sees it and lets the window close.
        /// </summary>
        private bool _terminalDisconnected;

        #endregion

        public PCClientWindow(VellaTro vellaTro, GuestListView guestListView,
            EventSelectionView eventSelectionView, TopBarView topBarView, TicketBookingView ticketBookingView, SettingsView settingsView,
            GeneralSettingsView generalSettingsView, ScanView scanView, BadgePrintingView badgePrintingView, CashierView cashierView,
            OrganizerSelectionPopupWindow organizerSelectionPopupWindow, IServiceScopeFactory scopeFactory)
        {
            
            // Starts with the loading overlay hidden and content shown; ShowLoading and
            // HideLoading toggle the same pair later.
            InitializeComponent();
            gdLoading.Visibility = Visibility.Hidden;
            gdContent.Visibility = Visibility.Visible;
            _vellaTro = vellaTro;
            _scopeFactory = scopeFactory;
            // Localized window titles and messages are looked up by key in the MainWindow
            // resources.
            _mainWindowResource = new ResourceManager(typeof(MainWindow));
            _paytecBaseUrl = System.Configuration.ConfigurationManager.AppSettings.Get("PaytecBaseUrl").ToLower();

            _guestListView = guestListView;

            _eventSelectionView = eventSelectionView;

            _topBarView = topBarView;

            _ticketBookingView = ticketBookingView;

            _settingsView = settingsView;

            _generalSettingsView = generalSettingsView;

            _scanView = scanView;

            _badgePrintingView = badgePrintingView;

            _cashierView = cashierView;

            // Bools already default to false; these assignments make the starting state of
            // IsSynchronizing explicit.
            _eventSyncing = false;
            _pointOfSaleSyncing = false;
            _promotionSyncing = false;
            _pCClientSettingsSyncing = false;
            _seatMapSyncing = false;
            _occupancySyncing = false;
            _addressSyncing = false;
            _eventCalculationDefinitionSyncing = false;
            _currencyConversionSyncing = false;
            _countryVatRateSyncing = false;
            _organizerByPointOfSaleSyncing = false;
            _zoneEventsSyncing = false;
            _loginUserOrganizerSyncing = false;
            _orderSynching = false;
            _localOrderSynching = false;
            _badgeSettingsSynching = false;
            _badgeSettingsSynching = false;
            _timeSlotDefinitionEventSynching = false;

            _organizerSelectionPopupWindow = organizerSelectionPopupWindow;
            // When the popup raises HideOrganizerSelection, this window re-enables itself and may
            // rebind the general settings.
            _organizerSelectionPopupWindow.HideOrganizerSelection += OrganizerSelectionView_HideOrganizerSelection;

            // Registers this window as the application's main window so code reaching
            // Application.Current.MainWindow finds it.
            Application.Current.MainWindow = this;
            // The top bar view is placed once here; later code only toggles its visibility.
            ccTopBar.Content = _topBarView;

            // Blocks the constructor until the first API status check completes, so the connection
            // state is known before the sync handlers below start. Running it through Task.Run
            // keeps the awaited continuation off the UI thread, which lets Wait block without a
            // dispatcher deadlock.
            Task.Run(HandleCheckConnectionTimer).Wait();
            SetCheckConnectionTimer();
            _checkConnectionTimer?.Start();
            
            // The initial sync runs are queued on the thread pool and not awaited, so the
            // constructor goes on at once and several handlers can be working at the same time.
            Task.Run(async () =>
            {
                await HandleSetSyncPCClientSettingsTimer();
            });
            // Set…Timer already sets Enabled to true; Start sets the same flag again and has no
            // further effect.
            SetSyncPCClientSettingsTimer();
            PCClientSettingsSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncEventsTimer();
            });
            SetSyncEventsTimer();
            EventSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncOrdersTimer();
            });
            SetSyncOrdersTimer();
            OrderSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncTimeSlotDefinitionEventTimer();
            });
            SetSyncTimeSlotDefinitionEventTimer();
            OrderSyncTimer?.Start();

            // Passing the method group to Task.Run behaves like the async lambdas above: the run
            // is queued and not awaited.
            Task.Run(HandleSetSyncPromotionsTimer);
            SetSyncPromotionsTimer();
            _promotionSyncTimer?.Start();

            Task.Run(HandleSetSyncSeatMapTimer);
            SetSyncSeatMapTimer();
            _seatMapSyncTimer?.Start();

            Task.Run(HandleSetSyncOccupancyTimer);
            SetSyncOccupancyTimer();
            _occupancySyncTimer?.Start();
            
            Task.Run(async () =>
            {
                await HandleSetSyncPointsOfSaleTimer();
            });
            SetSyncPointsOfSaleTimer();
            _pointOfSaleSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncAddressesTimer();
            });
            SetSyncAddressesTimer();
            _addressSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncCountryVatTimer();
            });
            SetSyncCountryVatRateTimer();
            _countryVatRateSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncCurrencyConversionTimer();
            });
            SetSyncCurrencyConversionTimer();
            _currencyConversionSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncEventCalculationDefinitionTimer();
            });
            SetSyncEventCalculationDefinitionTimer();
            EventCalculationDefinitionSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncOrganizerByPointOfSaleTimer();
            });
            SetSyncOrganizerByPointOfSaleTimer();
            OrganizerByPointOfSaleSyncTimer?.Start();
            
            Task.Run(async () =>
            {
                await HandleSetSyncZoneEventsSyncTimer();
            });
            SetSyncZoneEventsTimer();
            ZoneEventsSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncDeliveryPaymentFeeSyncTimer();
            });
            SetSyncDeliveryPaymentFeeTimer();
            DeliveryPaymentFeeTimer?.Start();

            // Runs synchronously on the UI thread, unlike the sync handlers, so the constructor
            // waits for the cleanup of unfinished local orders.
            HandleDeleteNotCompletedLocalOrdersTimer();
            SetDeleteNotCompletedLocalOrdersTimer();
            _deleteNotCompletedLocalOrdersTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncLoginUserOrganizerSyncTimer();
            });
            SetSyncLoginUserOrganizerTimer();
            _loginUserOrganizerSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncLocalOrdersSyncTimer();
            });
            SetSyncLocalOrderTimer();
            _localOrderSyncTimer?.Start();

            // Also synchronous: ticket PDFs left over from an earlier session are removed before
            // the window is shown, except files still held open.
            HandleDeleteTicketPdfTimer();
            SetDeleteTicketPdf();
            _deleteTicketsPdfTimer?.Start();


            Task.Run(async () =>
            {
                await HandleSetSyncCashierTransactionSyncTimer();
            });
            SetSyncCashierTransactionTimer();
            _cashierTransactionsSyncTimer?.Start();

            Task.Run(async () =>
            {
                await HandleSetSyncBadgeSettingsSyncTimer();
            });
            SetSyncBadgeSettingsTimer();
            BadgeSettingsSyncTimer?.Start();

            // Created here rather than injected; its ConfirmPasswordClick event decides whether
            // the settings view may open.
            _loggedInUserConfirmationPopUp = new LoggedInUserConfirmationPopUp();
            _loggedInUserConfirmationPopUp.ConfirmPasswordClick += LoggedInUserConfirmationPopUp_ConfirmPasswordClick;


            _msgBox = MsgBox.Instance;

        }

        /// <summary>
        /// Fetches an order's tickets as PDF bytes, writes them to a new file under the
        /// TicketPdfPath setting and opens it with the shell's default handler. The file name is
        /// the folder string followed directly by the order id, an underscore and the current tick
        /// count, so the setting must end with a path separator: folder "c:\tickets\", order 42 and
        /// ticks 638000000000000000 give "c:\tickets\42_638000000000000000.pdf". The ticks keep
        /// repeated prints of one order from reusing a name. The delete-PDF timer removes these
        /// files later.
        /// </summary>
        public async Task ShowTicketPdf(int orderId, int organizerId)
        {
            var ticketPdfPath = System.Configuration.ConfigurationManager.AppSettings.Get("TicketPdfPath").ToLower();
            
            string currentTimeTicks = DateTime.Now.Ticks.ToString();
            // Path.Combine with a single argument returns it unchanged; the real joining is done
            // by the string interpolation.
            var pdfPathWithFileName = Path.Combine($"{ticketPdfPath}{orderId}_{currentTimeTicks}.pdf");
            using var scope = _scopeFactory.CreateScope();
            var ticketBusinessLogic = scope.ServiceProvider.GetRequiredService<ITicketBusinessLogic>();
            var outputBytes = await ticketBusinessLogic.GetPdfTicketsOfOrderByOrderId(orderId, organizerId);

            // File.WriteAllBytes does not create missing folders, so the folder is created first.
            if (!Directory.Exists(ticketPdfPath))
            {
                Directory.CreateDirectory(ticketPdfPath);
            }
            
            File.WriteAllBytes(pdfPathWithFileName, outputBytes);

            // UseShellExecute lets Windows open the file with the application associated with .pdf
            // instead of trying to run it as a program.
            var startInfo = new System.Diagnostics.ProcessStartInfo()
            {
                UseShellExecute = true,
                FileName = Path.GetFullPath(pdfPathWithFileName)
            };
            var process = new System.Diagnostics.Process() { StartInfo = startInfo };
            process.Start();
        }

        /// <summary>
        /// True while at least one of the OR'ed flags is set. The flags are read without locking,
        /// so the answer only reflects the moment of the call.
        /// </summary>
        public bool IsSynchronizing()
        {
            return _eventSyncing || _pointOfSaleSyncing || _occupancySyncing || _addressSyncing || _promotionSyncing || 
                   _pCClientSettingsSyncing || _seatMapSyncing || _currencyConversionSyncing || _eventCalculationDefinitionSyncing || 
                   _countryVatRateSyncing || _zoneEventsSyncing || _organizerByPointOfSaleSyncing || _deliveryPaymentFeeSyncing || 
                   _loginUserOrganizerSyncing || _orderSynching || _localOrderSynching || _badgeSettingsSynching || _timeSlotDefinitionEventSynching;
        }

        #region Show-Hide TopBar

        public void ShowTopBar()
        {
            ccTopBar.Visibility = Visibility.Visible;
        }

        public void HideTopBar()
        {
            ccTopBar.Visibility = Visibility.Hidden;
        }

        #endregion
        #region Show-Hide EventSelection

        public void ShowEventSelection()
        {
            ccView.Content = _eventSelectionView;
            // ResourceManager.GetString without a culture uses the current UI culture.
            Title = _mainWindowResource.GetString("PcClientEventSelection");
        }

        #endregion
        #region Show-Hide OrganizerSelection

        /// <summary>
        /// Shows the organizer popup modelessly over this window. The popup's autocomplete is
        /// refilled first, this window becomes its owner, and the window itself is disabled and
        /// dimmed to 70% opacity until HideOrganizerSelection restores it. showCloseButton is
        /// passed on to the popup's ShowCloseButton unchanged.
        /// </summary>
        public void ShowOrganizerSelection(bool showCloseButton = false)
        {
            _organizerSelectionPopupWindow.ShowCloseButton = showCloseButton;
            _organizerSelectionPopupWindow.FillAutoComplete();

            _organizerSelectionPopupWindow.Owner = this;
            IsEnabled = false;
            Opacity = 0.7;
            _organizerSelectionPopupWindow.ShowInTaskbar = false;
            _organizerSelectionPopupWindow.Show();
        }

        /// <summary>
        /// Undoes ShowOrganizerSelection: full opacity, input enabled, popup hidden rather than
        /// closed, so the same popup instance can be shown again.
        /// </summary>
        public void HideOrganizerSelection()
        {
            IsEnabled = true;
            Opacity = 1.0;
            _organizerSelectionPopupWindow.Hide();
        }

        #endregion


        /// <summary>
        /// Disabling gdMenu as well as hiding content keeps the user from opening another menu
        /// while the overlay is up.
        /// </summary>
        public void ShowLoading()
        {
            gdMenu.IsEnabled = false;
            gdLoading.Visibility = Visibility.Visible;
            gdContent.Visibility = Visibility.Hidden;
        }

        public void HideLoading()
        {
            gdMenu.IsEnabled = true;
            gdLoading.Visibility = Visibility.Hidden;
            gdContent.Visibility = Visibility.Visible;
        }

        public void TopBarViewBinding()
        {
            // The null-conditional call does nothing if no top bar view was injected.
            _topBarView?.TopBarViewBinding();
        }

        #region MenuSignout

        /// <summary>
        /// Close goes through the closing handler below. The login window is then resolved from the
        /// App's service provider; GetService returns null when none is registered, and then
        /// nothing is shown.
        /// </summary>
        public void SignOut()
        {
            Close();
            var loginWindow = ((App)Application.Current).ServiceProvider
                .GetService<LoginWindow>();
            loginWindow?.Show();
        }

        #endregion

        /// <summary>
        /// Reached only after the password confirmation matches. The top bar is hidden here and
        /// shown again by the other menus; this title lookup passes the current thread culture
        /// explicitly, while the other title lookups use the resource manager's default UI culture.
        /// </summary>
        public void SelectSettingsMenu()
        {
            HideTopBar();
            ccView.Content = _settingsView;
            ChangeMenuBackGroundColor("Settings");
            Title = _mainWindowResource.GetString("PcClientSettings", System.Threading.Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Returns to an empty main screen: the null menu name clears each highlight and the
        /// content area is emptied.
        /// </summary>
        public void ShowPCClientWindow()
        {
            ChangeMenuBackGroundColor();
            ShowTopBar();
            ccView.Content = null;
        }

        public void ShowTicketBooking()
        {
            ShowTopBar();
            Title = _mainWindowResource.GetString("PcClientTicketBooking");
            ccView.Content = _ticketBookingView;
        }

        /// <summary>
        /// Connects and then activates the payment terminal when pairing info is stored. The stored
        /// string is JSON for a pair response; an empty string, or a response without access token,
        /// ends the method without any message. The selected language id is turned into an ISO code
        /// for the terminal, with "de" when the conversion yields null. Activation runs only after
        /// a successful connect; a failed connect shows the NoConnectionToTerminal message.
        /// </summary>
        public async Task ConnectTerminal()
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var paytecPairingInfos = userSettingBusinessLogic.GetPaytecPairingInfo();

            if (string.IsNullOrEmpty(paytecPairingInfos))
            {
                return;
            }

            var paytecPairingInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<PaytecPairResponse>(paytecPairingInfos);


            if (string.IsNullOrEmpty(paytecPairingInfo.AccessToken))
            {
                return;
            }

            var paymentApi = PaytecApiHelper.GetInstance(_paytecBaseUrl);

            var selectedLanguageId = (LanguageEnum)userSettingBusinessLogic.GetSelectedLanguageId();

            bool connectToTerminalStatus = await paymentApi.ConnectToTerminal(paytecPairingInfo.AccessToken, selectedLanguageId.ToIsoCodeLanguage() ?? "de");


            if (connectToTerminalStatus)
            {
                await paymentApi.ActivateTerminal(paytecPairingInfo.AccessToken);
            }
            else
            {
                _msgBox.ShowDialog(_mainWindowResource.GetString("NoConnectionToTerminal"));
            }

        }

        /// <summary>
        /// Mirror of ConnectTerminal with the same early returns for missing pairing info or token,
        /// but without language handling or any message on failure.
        /// </summary>
        public async Task DisconnectTerminal()
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var paytecPairingInfos = userSettingBusinessLogic.GetPaytecPairingInfo();

            if (string.IsNullOrEmpty(paytecPairingInfos))
            {
                return;
            }

            var paytecPairingInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<PaytecPairResponse>(paytecPairingInfos);

            if (string.IsNullOrEmpty(paytecPairingInfo.AccessToken))
            {
                return;
            }

            var paymentApi = PaytecApiHelper.GetInstance(_paytecBaseUrl);
            await paymentApi.DisconnectToTerminal(paytecPairingInfo.AccessToken);
        }



        #region PCClientWindow_OnLoaded
        /// <summary>
        /// Seeds the station id, the order sync flag and the next bill number before the terminal
        /// connect. Being an async void event handler, it lets the window finish loading while the
        /// connect is awaited.
        /// </summary>
        private async void PCClientWindow_Loaded(object sender, RoutedEventArgs e)
        {
            SetStationId();
            SetOrderSyncSettings();
            SetLocalCashRegisterSettings();
            // Closing the window disconnects the terminal, so it is connected again on each start.
            await ConnectTerminal();
        }
        #endregion

        #region ChangeMenuBackGroundMethod
        /// <summary>
        /// Resets all six menu ellipses to the white brush, then fills the one named by menuName
        /// with the accent brush. Names are matched case-sensitively; null or any other name leaves
        /// each ellipse white, which ShowPCClientWindow uses. FindResource throws when either brush
        /// key is missing.
        /// </summary>
        private void ChangeMenuBackGroundColor(string menuName = null)
        {
            SolidColorBrush colorBrush = (SolidColorBrush)Application.Current.FindResource("prirerix-color");
            SolidColorBrush whiteColorBrush = (SolidColorBrush)Application.Current.FindResource("white-color");
            elGuestList.Fill = whiteColorBrush;
            elBarCode.Fill = whiteColorBrush;
            elTicket.Fill = whiteColorBrush;
            elSettings.Fill = whiteColorBrush;
            elBadge.Fill = whiteColorBrush;
            elCashier.Fill = whiteColorBrush;
            switch (menuName)
            {
                case "GuestList":
                    elGuestList.Fill = colorBrush;
                    break;
                case "Barcode":
                    elBarCode.Fill = colorBrush;
                    break;
                case "Badge":
                    elBadge.Fill = colorBrush;
                    break;
                case "Ticket":
                    elTicket.Fill = colorBrush;
                    break;
                case "Settings":
                    elSettings.Fill = colorBrush;
                    break;
                case "Cashier":
                    elCashier.Fill = colorBrush;
                    break;
            }

        }
        #endregion

        #region BtnTicketBooking_Click
        /// <summary>
        /// Switches to multi-ticket booking by clearing IsSingleTicketBooking before the view is
        /// shown. A view that is already loaded is reset through SetTicketBookingScreen; on its
        /// first showing it is not loaded yet and that call is skipped.
        /// </summary>
        private void BtnTicketMenu_Click(object sender, RoutedEventArgs e)
        {
            _ticketBookingView.IsSingleTicketBooking = false;
            ShowTicketBooking();
            ChangeMenuBackGroundColor("Ticket");

            if (_ticketBookingView.IsLoaded)
            {
              _ticketBookingView.SetTicketBookingScreen();   
            }
            
        }

        #endregion

        /// <summary>
        /// The settings menu is guarded: this click only asks for the logged-in user's password,
        /// and the settings view opens from the confirmation handler.
        /// </summary>
        private void BtnSettings_Click(object sender, RoutedEventArgs e)
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var fullName = userSettingBusinessLogic.GetLoggedInUserName();
            _loggedInUserConfirmationPopUp.ShowPasswordConfirmation(fullName);
        }

        #region LoggedInUserPasswordConfirmation
        /// <summary>
        /// An empty password is ignored without a message. Otherwise the entry is compared with the
        /// stored password by exact string equality; a match opens settings and stops the booking
        /// view's seat-status timer, and a mismatch shows the UserNameOrPasswordIncorrect message.
        /// </summary>
        private void LoggedInUserConfirmationPopUp_ConfirmPasswordClick(object sender, ConfirmUserPasswordEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Password))
            {
                return;
            }
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var loggedInUserPassword = userSettingBusinessLogic.GetLoggedInUserPassword();

            if (loggedInUserPassword == e.Password)
            {
                SelectSettingsMenu();
                StopTicketBookingUpdateSeatStatusesTimer();
            }
            else
            {
                _msgBox.ShowDialog(_mainWindowResource.GetString("UserNameOrPasswordIncorrect"));
            }
        }
        #endregion
        /// <summary>
        /// Like the other non-booking menus, leaving ticket booking stops its seat-status timer.
        /// This menu does not change the top bar's visibility.
        /// </summary>
        private void BtnBadgeMenu_Click(object sender, RoutedEventArgs e)
        {
            ccView.Content = _badgePrintingView;
            ChangeMenuBackGroundColor("Badge");
            Title = _mainWindowResource.GetString("PcClientBadge");
            StopTicketBookingUpdateSeatStatusesTimer();
        }

        /// <summary>
        /// Shows the loading overlay before switching to the guest list, and shows the top bar in
        /// case settings had hidden it. A guest list that is already loaded is rebound here; on its
        /// first showing the call is skipped.
        /// </summary>
        private void BtnGuestList_Click(object sender, RoutedEventArgs e)
        {
            ShowLoading();
            ShowTopBar();
            ccView.Content = _guestListView;

            ChangeMenuBackGroundColor("GuestList");

            StopTicketBookingUpdateSeatStatusesTimer();
            Title = _mainWindowResource.GetString("PcClientTicketDetails");
            if (_guestListView.IsLoaded)
            {
                _guestListView.BindGuestListView();    
            }
            
        }

        /// <summary>
        /// Switches to the scan view and stops the booking view's seat-status timer; the top bar
        /// keeps its current visibility.
        /// </summary>
        private void btnBarCodeMenu_Click(object sender, RoutedEventArgs e)
        {
            ccView.Content = _scanView;
            ChangeMenuBackGroundColor("Barcode");
            Title = _mainWindowResource.GetString("PcClientBarCode");
            StopTicketBookingUpdateSeatStatusesTimer();
        }

        /// <summary>
        /// A cashier view that is already loaded is refreshed through SetCashierView; on its first
        /// showing that call is skipped.
        /// </summary>
        private void BtnCashierMenu_Click(object sender, RoutedEventArgs e)
        {
            ccView.Content = _cashierView;
            ChangeMenuBackGroundColor("Cashier");
            Title = _mainWindowResource.GetString("PcClientCashier");
            StopTicketBookingUpdateSeatStatusesTimer();
            if (_cashierView.IsLoaded)
            {
                _cashierView.SetCashierView();
            }
        }

        /// <summary>
        /// Picks an organizer after the window's content is rendered if none is stored, which the
        /// settings report as id 0. With more than one organizer (the empty string is passed as
        /// filter) the selection popup opens with its close button hidden; with exactly one it is
        /// stored directly and the organizer-dependent syncs rerun; with none nothing happens.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var organizerBusinessLogic = scope.ServiceProvider.GetRequiredService<IOrganizerBusinessLogic>();
            var selectedOrganizerId = userSettingBusinessLogic.GetSelectedOrganizerId();

            if (selectedOrganizerId == 0)
            {
                var organizerList = organizerBusinessLogic.GetOrganizers("");
                if (organizerList.Count > 1)
                {
                    ShowOrganizerSelection(false);
                }
                else if (organizerList.Count == 1)
                {
                    userSettingBusinessLogic.SetSelectedOrganizerId(organizerList[0].Id);

                    // Each organizer-dependent timer is stopped, its handler started without
                    // awaiting and the timer started again, so its next tick is a full interval
                    // from now. Each handler runs on the UI thread up to its first await and then
                    // continues in the background.
                    EventSyncTimer?.Stop();
                    HandleSetSyncEventsTimer();
                    EventSyncTimer?.Start();

                    OrganizerByPointOfSaleSyncTimer?.Stop();
                    HandleSetSyncOrganizerByPointOfSaleTimer();
                    OrganizerByPointOfSaleSyncTimer?.Start();

                    DeliveryPaymentFeeTimer?.Stop();
                    HandleSetSyncDeliveryPaymentFeeSyncTimer();
                    DeliveryPaymentFeeTimer?.Start();

                    BadgeSettingsSyncTimer?.Stop();
                    HandleSetSyncBadgeSettingsSyncTimer();
                    BadgeSettingsSyncTimer?.Start();
                }
            }
        }

        /// <summary>
        /// Ends the whole process with exit code 0 after this window has closed, which also ends
        /// every timer and any sync still running.
        /// </summary>
        private void PCClientWindow_OnClosed(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Two-pass close. The first request is cancelled so the terminal can be disconnected
        /// asynchronously; without the cancel the window would close before the await finished.
        /// Whether or not the disconnect succeeds, finally sets _terminalDisconnected and posts a
        /// new Close to the dispatcher, and that second request returns at the first line here and
        /// lets the window close.
        /// </summary>
        private async void PCClientWindow_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_terminalDisconnected) return;
            e.Cancel = true;
            try
            {
                await DisconnectTerminal();
            }
            finally
            {
                _terminalDisconnected = true;
                Dispatcher.BeginInvoke(new Action(Close));
            }
        }

        /// <summary>
        /// A null or empty station id is replaced by "01"; a stored id is kept as it is.
        /// </summary>
        private void SetStationId()
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettings = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            string stationId = userSettings.GetStationId();
            if (string.IsNullOrEmpty(stationId))
                userSettings.SetStationId("01");
        }

        /// <summary>
        /// Any bill number of zero or below becomes 1: a stored 0 or -3 is reset to 1, while a
        /// stored 5 stays 5.
        /// </summary>
        private void SetLocalCashRegisterSettings()
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettings = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            int nextBillNumber = userSettings.GetNextCashRegisterBillNumber();
            if (nextBillNumber <= 0)
                userSettings.SetNextCashRegisterBillNumber(1);
        }

        /// <summary>
        /// Only a missing value is set to false; an explicit true or false is kept.
        /// HandleSetSyncOrdersTimer pulls orders only while this value is true.
        /// </summary>
        private void SetOrderSyncSettings()
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettings = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            if (userSettings.GetHasToBeSynchronizedOrders() == null) userSettings.SetHasToBeSynchronizedOrders(false);
        }

        private void StopTicketBookingUpdateSeatStatusesTimer()
        {
            _ticketBookingView.StopUpdateSeatStatusesTimer();
        }

        /// <summary>
        /// Raised by the popup once an organizer is chosen; the window is re-enabled before any
        /// settings are rebound.
        /// </summary>
        private void OrganizerSelectionView_HideOrganizerSelection(object sender, EventArgs e)
        {
            HideOrganizerSelection();
            if (SelectedMenu == "GeneralSettings")
            {
                _generalSettingsView.BindGeneralSettings();
            }
            
        }

        #region CheckConnectionTimer

        private void SetCheckConnectionTimer()
        {
            // 5000 ms makes this fire every 5 seconds; AutoReset keeps it repeating.
            _checkConnectionTimer = new System.Timers.Timer(5000);
            _checkConnectionTimer.Elapsed += async (sender, e) =>
            {
                await HandleCheckConnectionTimer();
            };
            _checkConnectionTimer.AutoReset = true;
            _checkConnectionTimer.Enabled = true;
        }

        /// <summary>
        /// Awaits the API status from _vellaTro and hands the result back to the caller; the timer
        /// callback awaits it and discards the value.
        /// </summary>
        private async Task<bool> HandleCheckConnectionTimer()
        {
            return await _vellaTro.GetApiStatus();
        }

        #endregion
        #region SyncEvents

        private void SetSyncEventsTimer()
        {
            // 18,000,000 ms is 5 hours between full event syncs.
            EventSyncTimer = new System.Timers.Timer(18000000);
            EventSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncEventsTimer();
            };
            EventSyncTimer.AutoReset = true;
            EventSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Full pull of organizer data, in this order: seat map shapes, events in batches of 50
        /// with their ticket types, event groups in batches, the events of each group, per-event
        /// point-of-sale links for events and ticket types, promotions in batches, and the
        /// locations of the events. Seat map shapes are synced before the organizer check, so they
        /// update even with no organizer selected. With no organizer (id 0) or no events, the
        /// method returns after that first step and nothing else is synced.
        /// </summary>
        public async Task HandleSetSyncEventsTimer()
        {
            _eventSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var eventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventBusinessLogic>();
            var eventGroupBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventGroupBusinessLogic>();
            var eventGroupEventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventGroupEventBusinessLogic>();
            var ticketTypeBusinessLogic = scope.ServiceProvider.GetRequiredService<ITicketTypeBusinessLogic>();
            var locationBusinessLogic = scope.ServiceProvider.GetRequiredService<ILocationBusinessLogic>();

            var seatMapShapeBusinessLogic = scope.ServiceProvider.GetRequiredService<ISeatMapShapeBusinessLogic>();
            await seatMapShapeBusinessLogic.SyncSeatMapShape();

            var selectedOrganizerId = userSettingBusinessLogic.GetSelectedOrganizerId();

            if (selectedOrganizerId == 0)
            {
                _eventSyncing = false;
                return;
            }

            var numberOfEvents = eventBusinessLogic.CountEventsOfOrganizer(selectedOrganizerId);
            
            if (numberOfEvents <= 0)
            {
                _eventSyncing = false;
                return;
            }

            // The loop passes offsets, not page numbers: for 120 events the calls get offsets 0,
            // 50 and 100. Zero events never reach here because of the early return above.
            const int eventBatchSize = 50;
            for (int i = 0; i <= numberOfEvents; i += eventBatchSize)
            {
                // The callback runs for each event id synced, so its ticket types are pulled
                // inside the same batch.
                await eventBusinessLogic.SyncEventsOfOrganizer(selectedOrganizerId, eventBatchSize, i, async (eventId) =>
                {
                    await ticketTypeBusinessLogic.SyncTicketTypesOfEvent(eventId);
                });
            }

            var numberOfEventGroups = eventGroupBusinessLogic.CountEventGroupsOfOrganizer(selectedOrganizerId);
            if (numberOfEventGroups > 0)
            {
                for (int i = 0; i <= numberOfEventGroups; i += eventBatchSize)
                {
                    await eventGroupBusinessLogic.SyncEventGroups(selectedOrganizerId, eventBatchSize, i);
                }
            }

            var eventGroupIds = eventGroupBusinessLogic.GetEventGroupIdsOfOrganizer(selectedOrganizerId);

            if (eventGroupIds != null && eventGroupIds.Count > 0)
                foreach (int eventGroupId in eventGroupIds)
                {
                    // Event group events are always requested with the fixed language code "de".
                    await eventGroupEventBusinessLogic.SyncEventGroupEvents(eventGroupId, "de");
                } 
            
            var eventByPointOfSaleBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventByPointOfSaleBusinessLogic>();
            var ticketTypeByPointOfSaleBusinessLogic = scope.ServiceProvider.GetRequiredService<ITicketTypeByPointOfSaleBusinessLogic>();
            // The two null arguments leave the event id query without further filters.
            var eventIds = eventBusinessLogic.GetEventIdsOfOrganizer(selectedOrganizerId, null, null);

            foreach (int eventId in eventIds)
            {
                await eventByPointOfSaleBusinessLogic.SyncEventByPointOfSales(eventId);
                await ticketTypeByPointOfSaleBusinessLogic.SyncTicketTypeByPointOfSales(eventId);
            }

            var promotionBusinessLogic = scope.ServiceProvider.GetRequiredService<IPromotionBusinessLogic>();
            var promotionCount = promotionBusinessLogic.CountPromotionsOfOrganizer(selectedOrganizerId);
            const int promotionBatchSize = 50;
            // With a count of 0 the loop still runs once, with offset 0, since 0 <= 0.
            for (int i = 0; i <= promotionCount; i += promotionBatchSize)
            {
                await promotionBusinessLogic.SyncPromotions(selectedOrganizerId, promotionBatchSize, i);
            }


            // Only locations used by this organizer's events are synced, one request per location
            // id.
            var locationIds = eventBusinessLogic.GetLocationIdsOfEventsByOrganizerId(selectedOrganizerId);
            if (locationIds != null && locationIds.Count > 0)
                foreach (int locationId in locationIds)
                {
                    await locationBusinessLogic.SyncLocation(locationId);
                }
            
            _eventSyncing = false;
        }

        #endregion

        #region Sync Order

        private void SetSyncOrdersTimer()
        {
            // 900,000 ms is 15 minutes between order syncs.
            OrderSyncTimer = new System.Timers.Timer(900000);
            OrderSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncOrdersTimer();
            };
            OrderSyncTimer.AutoReset = true;
            OrderSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Pulls orders, tickets and scan logs for each selected event, changed since the time
        /// stored for that event. The event list is the selected events plus the events owning the
        /// selected ticket types. For each event the order phase runs first, then ticket addresses
        /// are pushed, tickets are pulled, local scan logs are pushed and scan logs are pulled. A
        /// phase with no live records skips the rest of that event and moves to the next one.
        /// </summary>
        public async Task HandleSetSyncOrdersTimer(bool onlySyncNewOrders = false)
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var orderDataIsAvailableForServer = userSettingBusinessLogic.GetHasToBeSynchronizedOrders();
            // Runs only when the HasToBeSynchronizedOrders setting is true; null or false returns
            // before the busy flag is set.
            if (orderDataIsAvailableForServer != true)
                return;
            // Re-entry guard: the 15-minute timer and the public callers can start a run while one
            // is still working, and that second run returns here.
            if (_orderSynching) return;
            _orderSynching = true;
            List<int> selectedEventIds = userSettingBusinessLogic.GetSelectedEventIds().ToList();
            List<int> selectedTicketTypeIds = userSettingBusinessLogic.GetSelectedTicketTypeIds().ToList();
            var eventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventBusinessLogic>();
            if (selectedTicketTypeIds.Any())
                selectedEventIds.AddRange(eventBusinessLogic.GetEventIdsOfTicketTypes(selectedTicketTypeIds).ToList());
            var orderBusinessLogic = scope.ServiceProvider.GetRequiredService<IOrderBusinessLogic>();
            var ticketBusinessLogic = scope.ServiceProvider.GetRequiredService<ITicketBusinessLogic>();
            var scanLogBusinessLogic = scope.ServiceProvider.GetRequiredService<IScanLogBusinessLogic>();
            foreach (int selectedEventId in selectedEventIds)
            {
                // The time is taken before fetching, so the cutoff stored for the next run is not
                // later than the start of this run.
                DateTime orderSynchronizedDateTimeToSave = DateTime.Now;
                var numberOfLiveOrders = orderBusinessLogic.CountLiveOrdersOfEvent(selectedEventId);
                if (numberOfLiveOrders <= 0)
                {
                    continue;
                }

                var lastTimeOrderSynchronized = userSettingBusinessLogic.GetLastTimeOrdersOfEventSynchronized(selectedEventId);
                // Without a stored time the cutoff falls back to 1 January 2020.
                if (lastTimeOrderSynchronized == null)
                    lastTimeOrderSynchronized = new DateTime(2020, 1, 1);

                const int orderBatchSize = 100;
                // Orders are requested with offsets: 250 live orders give offsets 0, 100 and 200.
                // A false result stops paging for this event, but the time below is still stored.
                for (int i = 0; i <= numberOfLiveOrders; i += orderBatchSize)
                {
                    bool synced = await orderBusinessLogic.SyncOrdersOfEvent(selectedEventId, i, lastTimeOrderSynchronized);
                    if (!synced)
                        break;
                }

                userSettingBusinessLogic.SetLastTimeOrdersOfEventSynchronized(selectedEventId, orderSynchronizedDateTimeToSave);

                // Ticket addresses are pushed to the server between the order and ticket phases
                // for the same event.
                await ticketBusinessLogic.SyncTicketAddressesToServer(selectedEventId);

                DateTime ticketsSynchronizedDateTimeToSave = DateTime.Now;
                var numberOfLiveTickets = ticketBusinessLogic.CountLiveTicketsOfEvent(selectedEventId);
                if (numberOfLiveTickets <= 0)
                {
                    continue;
                }

                var lastTimeTicketSynchronized = userSettingBusinessLogic.GetLastTimeTicketsOfEventSynchronized(selectedEventId);
                if (lastTimeTicketSynchronized == null)
                    lastTimeTicketSynchronized = new DateTime(2020, 1, 1);

                // Unlike the order loop, tickets are requested by page number: 250 live tickets
                // give pages 0, 1 and 2, and a false result ends paging early.
                const int ticketBatchSize = 100;
                int ticketPage = 0;
                for (int i = 0; i <= numberOfLiveTickets; i += ticketBatchSize)
                {
                    bool synced = await ticketBusinessLogic.SyncTicketsOfEvent(selectedEventId, ticketPage, lastTimeTicketSynchronized);
                    if (!synced)
                        break;
                    ticketPage++;
                }

                userSettingBusinessLogic.SetLastTimeTicketsOfEventSynchronized(selectedEventId, ticketsSynchronizedDateTimeToSave);
                
                // Local scan logs are pushed before scan logs are pulled; this call has no event
                // argument and runs once per event in the loop.
                await scanLogBusinessLogic.SyncScanLogsToOnline();
                
                var numberOfLiveScanLogs = scanLogBusinessLogic.CountLiveScanLogsOfEvent(selectedEventId);
                if (numberOfLiveScanLogs <= 0)
                {
                    continue;
                }
                
                var lastTimeScanLogSynchronized = userSettingBusinessLogic.GetLastTimeScanLogsOfEventSynchronized(selectedEventId);
                if (lastTimeScanLogSynchronized == null)
                    lastTimeScanLogSynchronized = new DateTime(2020, 1, 1);
                
                const int scanLogBatchSize = 100;
                int scanLogPage = 0;
                // Paging works like the ticket loop: 250 live scan logs give pages 0, 1 and 2.
                for (int i = 0; i <= numberOfLiveScanLogs; i += scanLogBatchSize)
                {
                    bool synced = await scanLogBusinessLogic.SyncScanLogsOfEvent(selectedEventId, scanLogPage, lastTimeScanLogSynchronized);
                    if (!synced)
                        break;
                    scanLogPage++;
                }
                
                // The scan-log time stored here is the one taken before the ticket phase of this
                // event.
                userSettingBusinessLogic.SetLastTimeScanLogsOfEventSynchronized(selectedEventId, ticketsSynchronizedDateTimeToSave);
            }
            _orderSynching = false;
        }

        #endregion
        #region SyncPromotion

        private void SetSyncPromotionsTimer()
        {
            // 60,000 ms is one minute between promotion syncs.
            _promotionSyncTimer = new System.Timers.Timer(60000);
            _promotionSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncPromotionsTimer();
            };
            _promotionSyncTimer.AutoReset = true;
            _promotionSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Pushes each promotion that the business logic reports as waiting for synchronization,
        /// one request per promotion. It is guarded against overlapping runs like the order sync,
        /// and does nothing while no organizer is selected (id 0).
        /// </summary>
        private async Task HandleSetSyncPromotionsTimer()
        {
            if (_promotionSyncing) return;
            _promotionSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var organizerId = userSettingBusinessLogic.GetSelectedOrganizerId();
            if (organizerId == 0)
            {
                _promotionSyncing = false;
                return;
            }
            var promotionBusinessLogic = scope.ServiceProvider.GetRequiredService<IPromotionBusinessLogic>();
            var promotions = promotionBusinessLogic.GetPromotionsOfOrganizerToSynchronize(organizerId);
            foreach (Promotion promotion in promotions)
                await promotionBusinessLogic.SyncPromotion(promotion.Id);
            _promotionSyncing = false;
        }

        #endregion
        #region SyncPointOfSale

        private void SetSyncPointsOfSaleTimer()
        {
            // 3,600,000 ms is one hour between point-of-sale syncs.
            _pointOfSaleSyncTimer = new System.Timers.Timer(3600000);
            _pointOfSaleSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncPointsOfSaleTimer();
            };
            _pointOfSaleSyncTimer.AutoReset = true;
            _pointOfSaleSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Refreshes the points of sale referenced by local orders plus this client's configured
        /// point of sale, then the charge items of each point-of-sale charge group. A point of sale
        /// is skipped only when it is stored locally, has no pending changes and was synced within
        /// the last day.
        /// </summary>
        private async Task HandleSetSyncPointsOfSaleTimer()
        {
            _pointOfSaleSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var orderBusinessLogic = scope.ServiceProvider.GetRequiredService<IOrderBusinessLogic>();
            IList<int> pointOfSaleIds = orderBusinessLogic.GetPointOfSaleIdsOfOrders();
            // Convert.ToInt32 returns 0 for a missing setting and throws FormatException for text
            // that isn't a number.
            int currentPointOfSaleId = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("PointOfSaleId"))
;
            // Adds the configured point of sale to the list if it is missing, or builds a one-item
            // list when no ids came back.
            if (pointOfSaleIds == null || !pointOfSaleIds.Contains(currentPointOfSaleId))
            {
                if (pointOfSaleIds == null)
                    pointOfSaleIds = new List<int>() { currentPointOfSaleId };
                else
                    pointOfSaleIds.Add(currentPointOfSaleId);
            }
            var pointOfSaleBusinessLogic = scope.ServiceProvider.GetRequiredService<IPointOfSaleBusinessLogic>();
            IDictionary<int, PointOfSale> pointsOfSale = pointOfSaleBusinessLogic.GetPointsOfSaleByIds(pointOfSaleIds);
            foreach (int pointOfSaleId in pointOfSaleIds)
            {
                PointOfSale pointOfSale = pointsOfSale.ContainsKey(pointOfSaleId) ? pointsOfSale[pointOfSaleId] : null;
                // Example: a point of sale synced 20 hours ago with no pending changes is skipped;
                // one synced 30 hours ago, one flagged HasToBeSynchronized, or one not found in
                // the dictionary is synced.
                if (pointOfSale != null && !pointOfSale.HasToBeSynchronized && pointOfSale.LastTimeSynchronized >= DateTime.Now.AddDays(-1))
                    continue;
                await pointOfSaleBusinessLogic.SyncPointOfSale(pointOfSaleId);
            }

            var posChargeGroupIds = pointOfSaleBusinessLogic.GetPosChargeGroupIdsofPointsOfSale();
            // With no charge group list the method returns after the point-of-sale pass and no
            // charge items are synced.
            if (posChargeGroupIds == null)
            {
                _pointOfSaleSyncing = false;
                return;
            }

            var posChargeItemBl = scope.ServiceProvider.GetRequiredService<IPosChargeItemBusinessLogic>();
            foreach (var posChargeGroupId in posChargeGroupIds)
                await posChargeItemBl.SyncPosChargeItems(posChargeGroupId);

            _pointOfSaleSyncing = false;
        }

        #endregion

        #region SyncSeatMap

        private void SetSyncSeatMapTimer()
        {
            // 120,000 ms is two minutes between seat map syncs.
            _seatMapSyncTimer = new System.Timers.Timer(120000);
            _seatMapSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncSeatMapTimer();
            };
            _seatMapSyncTimer.AutoReset = true;
            _seatMapSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Syncs, one request each, the seat maps reported as due for synchronization; an empty
        /// list returns at once.
        /// </summary>
        private async Task HandleSetSyncSeatMapTimer()
        {
            _seatMapSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var seatMapBusinessLogic = scope.ServiceProvider.GetRequiredService<ISeatMapBusinessLogic>();
            IList<SeatMap> seatMaps = seatMapBusinessLogic.GetSeatMapsToSynchronize();
            if (seatMaps.Count == 0)
            {
                _seatMapSyncing = false;
                return;
            }
            foreach (SeatMap seatmap in seatMaps)
                await seatMapBusinessLogic.SyncSeatMap(seatmap.Id);
            _seatMapSyncing = false;
        }

        #endregion

        #region SyncOccupancy

        private void SetSyncOccupancyTimer()
        {
            // 60,000 ms is one minute between occupancy syncs.
            _occupancySyncTimer = new System.Timers.Timer(60000);
            _occupancySyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncOccupancyTimer();
            };
            _occupancySyncTimer.AutoReset = true;
            _occupancySyncTimer.Enabled = true;
        }

        /// <summary>
        /// Loads occupancies selected by their last sync time and syncs only those with neither a
        /// seat id nor a zone id; the others are passed over in this loop.
        /// </summary>
        private async Task HandleSetSyncOccupancyTimer()
        {
            _occupancySyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var occupancyBusinessLogic = scope.ServiceProvider.GetRequiredService<IOccupancyBusinessLogic>();
            IList<Occupancy> occupancies = occupancyBusinessLogic.GetOccupancyByLastTimeSynchronized();
            if (occupancies.Count == 0)
            {
                _occupancySyncing = false;
                return;
            }
            foreach (Occupancy occupancy in occupancies)
            {
                if (occupancy.SeatId == null && occupancy.ZoneId == null)
                    await occupancyBusinessLogic.SyncOccupancy(occupancy.Id);    
            }
            _occupancySyncing = false;
        }

        #endregion

        #region SyncAddress

        private void SetSyncAddressesTimer()
        {
            // 600,000 ms is ten minutes between address syncs.
            _addressSyncTimer = new System.Timers.Timer(600000);
            _addressSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncAddressesTimer();
            };
            _addressSyncTimer.AutoReset = true;
            _addressSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Delegates the whole address sync to the business logic in one call inside its own scope.
        /// </summary>
        private async Task HandleSetSyncAddressesTimer()
        {
            _addressSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var addressBusinessLogic = scope.ServiceProvider.GetRequiredService<IAddressBusinessLogic>();
            await addressBusinessLogic.SyncAddresses();
            _addressSyncing = false;
        }
        #endregion

        #region Sync-PCClientSettings

        private void SetSyncPCClientSettingsTimer()
        {
            // 120,000 ms is two minutes between settings syncs.
            PCClientSettingsSyncTimer = new System.Timers.Timer(120000);
            PCClientSettingsSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncPCClientSettingsTimer();
            };
            PCClientSettingsSyncTimer.AutoReset = true;
            PCClientSettingsSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Pulls the client settings of the logged-in user; a user id of zero or below skips the
        /// request but still clears the flag.
        /// </summary>
        public async Task HandleSetSyncPCClientSettingsTimer()
        {
            _pCClientSettingsSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var loginUserPcClientSettingsBusinessLogic = scope.ServiceProvider.GetRequiredService<ILoginUserPCClientSettingsBusinessLogic>();
            var userSettingBusinessLogic = scope.ServiceProvider
                .GetRequiredService<IUserSettingBusinessLogic>();
            int loggedInUserId = userSettingBusinessLogic.GetLoggedInUserId();
            if (loggedInUserId > 0)
            {
                await loginUserPcClientSettingsBusinessLogic.SyncLoginUserPcClientSettings(loggedInUserId);
            }
            _pCClientSettingsSyncing = false;
        }
        #endregion

        #region Sync-CountryVat

        private void SetSyncCountryVatRateTimer()
        {
            // 7,200,000 ms is two hours between VAT rate syncs.
            _countryVatRateSyncTimer = new System.Timers.Timer(7200000);
            _countryVatRateSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncCountryVatTimer();
            };
            _countryVatRateSyncTimer.AutoReset = true;
            _countryVatRateSyncTimer.Enabled = true;
        }

        private async Task HandleSetSyncCountryVatTimer()
        {
            _countryVatRateSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var countryVatRateBusinessLogic = scope.ServiceProvider.GetRequiredService<ICountryVatRateBusinessLogic>();
            await countryVatRateBusinessLogic.SyncCountryVatRates();
            _countryVatRateSyncing = false;
        }
        #endregion

        #region Sync-CurrencyConversion

        private void SetSyncCurrencyConversionTimer()
        {
            // 7,200,000 ms is two hours between currency conversion syncs.
            _currencyConversionSyncTimer = new System.Timers.Timer(7200000);
            _currencyConversionSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncCurrencyConversionTimer();
            };
            _currencyConversionSyncTimer.AutoReset = true;
            _currencyConversionSyncTimer.Enabled = true;
        }

        private async Task HandleSetSyncCurrencyConversionTimer()
        {
            _currencyConversionSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var currencyConversionBusinessLogic = scope.ServiceProvider.GetRequiredService<ICurrencyConversionBusinessLogic>();
            await currencyConversionBusinessLogic.SyncCurrencyConversions();
            _currencyConversionSyncing = false;
        }
        #endregion

        #region Sync EventCalculationDefinition
        private void SetSyncEventCalculationDefinitionTimer()
        {
            // 7,200,000 ms is two hours between calculation definition syncs.
            EventCalculationDefinitionSyncTimer = new System.Timers.Timer(7200000);
            EventCalculationDefinitionSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncEventCalculationDefinitionTimer();
            };
            EventCalculationDefinitionSyncTimer.AutoReset = true;
            EventCalculationDefinitionSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Syncs calculation definitions twice: first with both filters null, then, when an
        /// organizer is selected, for that organizer. The first pass runs even while no organizer
        /// is selected.
        /// </summary>
        public async Task HandleSetSyncEventCalculationDefinitionTimer()
        {
            _eventCalculationDefinitionSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var eventCalculationDefinitionBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventCalculationDefinitionBusinessLogic>();
            var userSettingBusinessLogic = scope.ServiceProvider
                .GetRequiredService<IUserSettingBusinessLogic>();
            var eventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventBusinessLogic>();
            await eventCalculationDefinitionBusinessLogic.SyncEventCalculateDefinitions(null, null);

            var selectedOrganizerId = userSettingBusinessLogic.GetSelectedOrganizerId();
            if (selectedOrganizerId != 0)
            {
                await eventCalculationDefinitionBusinessLogic.SyncEventCalculateDefinitions(selectedOrganizerId, null);   
            }
            _eventCalculationDefinitionSyncing = false;
        }

        #endregion

        #region Sync OrganizerByPointOfSale
        private void SetSyncOrganizerByPointOfSaleTimer()
        {
            // 7,200,000 ms is two hours between these syncs.
            OrganizerByPointOfSaleSyncTimer = new System.Timers.Timer(7200000);
            OrganizerByPointOfSaleSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncOrganizerByPointOfSaleTimer();
            };
            OrganizerByPointOfSaleSyncTimer.AutoReset = true;
            OrganizerByPointOfSaleSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Syncs the point-of-sale links of the selected organizer; with no organizer selected (id
        /// 0) it only clears the flag.
        /// </summary>
        public async Task HandleSetSyncOrganizerByPointOfSaleTimer()
        {
            _organizerByPointOfSaleSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var organizerByPointOfSaleBusinessLogic = scope.ServiceProvider.GetRequiredService<IOrganizerByPointOfSaleBusinessLogic>();
            var selectedOrganizerId = userSettingBusinessLogic.GetSelectedOrganizerId();
            if (selectedOrganizerId == 0)
            {
                _organizerByPointOfSaleSyncing = false;
                return;
            }
            await organizerByPointOfSaleBusinessLogic.SyncOrganizerByPointOfSales(selectedOrganizerId);
            _organizerByPointOfSaleSyncing = false;
        }

        #endregion 

        #region ZoneEventsSyncTimer
        private void SetSyncZoneEventsTimer()
        {
            // 7,200,000 ms is two hours between zone event syncs.
            ZoneEventsSyncTimer = new System.Timers.Timer(7200000);
            ZoneEventsSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncZoneEventsSyncTimer();
            };
            ZoneEventsSyncTimer.AutoReset = true;
            ZoneEventsSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Builds the event list like the order sync, selected events plus events of selected
        /// ticket types, and syncs zone events for each one; an empty list makes no requests.
        /// </summary>
        public async Task HandleSetSyncZoneEventsSyncTimer()
        {
            _zoneEventsSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var eventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventBusinessLogic>();
            var zoneEventBusinessLogic = scope.ServiceProvider.GetRequiredService<IZoneEventBusinessLogic>();
            var selectedEventIds = userSettingBusinessLogic.GetSelectedEventIds().ToList();
            var selectedTicketTypeIds = userSettingBusinessLogic.GetSelectedTicketTypeIds().ToList();
            if (selectedTicketTypeIds.Any())
                selectedEventIds.AddRange(eventBusinessLogic.GetEventIdsOfTicketTypes(selectedTicketTypeIds).ToList());
            foreach (int selectedEventId in selectedEventIds)
            {
                await zoneEventBusinessLogic.SyncZoneEvents(selectedEventId);
            }
            _zoneEventsSyncing = false;
        }

        #endregion

        #region DeliveryPriceTimer
        private void SetSyncDeliveryPaymentFeeTimer()
        {
            // 9,000,000 ms is two and a half hours between fee syncs.
            DeliveryPaymentFeeTimer = new System.Timers.Timer(9000000);
            DeliveryPaymentFeeTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncDeliveryPaymentFeeSyncTimer();
            };
            DeliveryPaymentFeeTimer.AutoReset = true;
            DeliveryPaymentFeeTimer.Enabled = true;
        }

        /// <summary>
        /// Syncs delivery and payment fees at three levels, each counted first and then pulled in
        /// batches of 100 by offset: defaults (0, 0), the selected organizer, and each selected
        /// event. The default level runs even with no organizer; with organizer id 0 the method
        /// returns before the organizer and event levels. Example: 230 organizer fees give offsets
        /// 0, 100 and 200.
        /// </summary>
        public async Task HandleSetSyncDeliveryPaymentFeeSyncTimer()
        {
            _deliveryPaymentFeeSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var eventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventBusinessLogic>();
            var deliveryPaymentFeeBusinessLogic = scope.ServiceProvider.GetRequiredService<IDeliveryPaymentFeeBusinessLogic>();
            const int deliveryPaymentFeeBatchSize = 100;
            var defaultDeliveryPaymentFeeCount = deliveryPaymentFeeBusinessLogic.CountDeliveryPaymentFees(0, 0, null, null);
            for (int i = 0; i <= defaultDeliveryPaymentFeeCount; i += deliveryPaymentFeeBatchSize)
            {
                await deliveryPaymentFeeBusinessLogic.SyncDeliveryPaymentFees(0, 0, null, null, deliveryPaymentFeeBatchSize, i);
            }

            var selectedOrganizerId = userSettingBusinessLogic.GetSelectedOrganizerId();
            if (selectedOrganizerId == 0)
            {
                _deliveryPaymentFeeSyncing = false;
                return;
            }
            var organizerDeliveryPaymentFeeCount = deliveryPaymentFeeBusinessLogic.CountDeliveryPaymentFees(selectedOrganizerId, null, null, null);
            for (int i = 0; i <= organizerDeliveryPaymentFeeCount; i += deliveryPaymentFeeBatchSize)
            {
                await deliveryPaymentFeeBusinessLogic.SyncDeliveryPaymentFees(selectedOrganizerId, null, null, null, deliveryPaymentFeeBatchSize,
                    i);
            }

            // Same event list as the order sync: selected events plus the events that own the
            // selected ticket types.
            List<int> selectedEventIds = userSettingBusinessLogic.GetSelectedEventIds().ToList();
            List<int> selectedTicketTypeIds = userSettingBusinessLogic.GetSelectedTicketTypeIds().ToList();
            if (selectedTicketTypeIds.Any())
                selectedEventIds.AddRange(eventBusinessLogic.GetEventIdsOfTicketTypes(selectedTicketTypeIds).ToList());
            foreach (int selectedEventId in selectedEventIds)
            {
                var eventDeliveryPaymentFeeCount = deliveryPaymentFeeBusinessLogic.CountDeliveryPaymentFees(null, selectedEventId, null, null);
                for (int i = 0; i <= eventDeliveryPaymentFeeCount; i += deliveryPaymentFeeBatchSize)
                {
                    await deliveryPaymentFeeBusinessLogic.SyncDeliveryPaymentFees(null, selectedEventId, null, null, deliveryPaymentFeeBatchSize,
                        i);
                }
            }
            _deliveryPaymentFeeSyncing = false;
        }
        #endregion


        #region DeleteNotCompletedLocalOrdersTimer
        private void SetDeleteNotCompletedLocalOrdersTimer()
        {
            // 60,000 ms is one minute between cleanups; the callback calls the synchronous cleanup
            // on a thread-pool thread.
            _deleteNotCompletedLocalOrdersTimer = new System.Timers.Timer(60000);
            _deleteNotCompletedLocalOrdersTimer.Elapsed += async (sender, e) =>
            {
                HandleDeleteNotCompletedLocalOrdersTimer();
            };
            _deleteNotCompletedLocalOrdersTimer.AutoReset = true;
            _deleteNotCompletedLocalOrdersTimer.Enabled = true;
        }

        /// <summary>
        /// Passes the id of the local order currently in progress, as stored in the user settings,
        /// to the cleanup of unfinished local orders.
        /// </summary>
        public void HandleDeleteNotCompletedLocalOrdersTimer()
        {
            using var scope = _scopeFactory.CreateScope();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var currentLocalOrderId = userSettingBusinessLogic.GetCurrentLocalOrderId();
            var localOrderBusinessLogic = scope.ServiceProvider.GetRequiredService<ILocalOrderBusinessLogic>();
            localOrderBusinessLogic.DeleteNotCompletedLocalOrders(currentLocalOrderId);
        }

        #endregion

        #region SyncLoginUserOrganizer

        private void SetSyncLoginUserOrganizerTimer()
        {
            // 9,000,000 ms is two and a half hours between these syncs.
            _loginUserOrganizerSyncTimer = new System.Timers.Timer(9000000);
            _loginUserOrganizerSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncLoginUserOrganizerSyncTimer();
            };
            _loginUserOrganizerSyncTimer.AutoReset = true;
            _loginUserOrganizerSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Syncs the organizer the login user belongs to; an id of zero or below skips the request.
        /// </summary>
        public async Task HandleSetSyncLoginUserOrganizerSyncTimer()
        {
            _loginUserOrganizerSyncing = true;
            using var scope = _scopeFactory.CreateScope();
            var organizerBusinessLogic = scope.ServiceProvider.GetRequiredService<IOrganizerBusinessLogic>();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            int organizerIdOfLoginUser = userSettingBusinessLogic.GetOrganizerIdOfLoginUser();
            if (organizerIdOfLoginUser > 0)
            {
                await organizerBusinessLogic.SyncOrganizerOfLoginUser(organizerIdOfLoginUser);
            }
            _loginUserOrganizerSyncing = false;
        }

        #endregion

        #region SyncLocalOrders
        private void SetSyncLocalOrderTimer()
        {
            // 180,000 ms is three minutes between local order uploads.
            _localOrderSyncTimer = new System.Timers.Timer(180000);
            _localOrderSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncLocalOrdersSyncTimer();
            };
            _localOrderSyncTimer.AutoReset = true;
            _localOrderSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Uploads locally created orders only while the API is reachable and at least one order is
        /// waiting. The connection check comes before any scope is created, so an offline tick
        /// costs nothing but the flag.
        /// </summary>
        public async Task HandleSetSyncLocalOrdersSyncTimer()
        {
            _localOrderSynching = true;
            if (!_vellaTro.HasConnectionToApi)
            {
                _localOrderSynching = false;
                return;
            }

            using var scope = _scopeFactory.CreateScope();

            var localOrderBusinessLogic = scope.ServiceProvider.GetRequiredService<ILocalOrderBusinessLogic>();
            var numberOfLocalOrders = localOrderBusinessLogic.CountLocalOrdersToSynchronize();
            if (numberOfLocalOrders == 0)
            {
                _localOrderSynching = false;
                return;
            }
            await localOrderBusinessLogic.SyncLocalOrders();
            _localOrderSynching = false;
        }
        #endregion

        #region SyncBadgeSettings

        private void SetSyncBadgeSettingsTimer()
        {
            // 900,000 ms is 15 minutes between badge settings syncs.
            BadgeSettingsSyncTimer = new System.Timers.Timer(900000);
            BadgeSettingsSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncBadgeSettingsSyncTimer();
            };
            BadgeSettingsSyncTimer.AutoReset = true;
            BadgeSettingsSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Pushes local badge settings first, then pulls the selected organizer's settings in
        /// batches of three. Unlike the other batch calls, SyncBadgeSettings takes the offset
        /// before the batch size. Example: 7 badge settings give offsets 0, 3 and 6. Offline runs
        /// and runs with no organizer skip the pull; offline runs skip the push as well.
        /// </summary>
        public async Task HandleSetSyncBadgeSettingsSyncTimer()
        {
            _badgeSettingsSynching = true;

            if (!_vellaTro.HasConnectionToApi)
            {
                _badgeSettingsSynching = false;
                return;
            }

            using var scope = _scopeFactory.CreateScope();

            var badgeSettingsBusinessLogic = scope.ServiceProvider.GetRequiredService<IBadgeSettingsBusinessLogic>();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            
            await badgeSettingsBusinessLogic.SyncBadgeSettingsToOnline();

            var organizerId = userSettingBusinessLogic.GetSelectedOrganizerId();
            if (organizerId == 0)
            {
                _badgeSettingsSynching = false;
                return;
            }

            var numberOfBadgeSettings = badgeSettingsBusinessLogic.CountBadgeSettingsOfOrganizer(organizerId);
            if (numberOfBadgeSettings == 0)
            {
                _badgeSettingsSynching = false;
                return;
            }

            const int badgeSettingsBatchSize = 3;
            for (int i = 0; i <= numberOfBadgeSettings; i += badgeSettingsBatchSize)
            {
                await badgeSettingsBusinessLogic.SyncBadgeSettings(organizerId, i, badgeSettingsBatchSize);
            }
            _badgeSettingsSynching = false;
        }
        #endregion

        #region SyncTimeSlotDefinitionEvent
        private void SetSyncTimeSlotDefinitionEventTimer()
        {
            // 600,000 ms is ten minutes between time slot syncs.
            TimeSlotDefinitionEventSyncTimer = new System.Timers.Timer(600000);
            TimeSlotDefinitionEventSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncTimeSlotDefinitionEventTimer();
            };
            TimeSlotDefinitionEventSyncTimer.AutoReset = true;
            TimeSlotDefinitionEventSyncTimer.Enabled = true;
        }

        /// <summary>
        /// For each selected event, and each event owning a selected ticket type, syncs time slot
        /// definitions, then availability overrides, then the ticket types of the definitions, in
        /// that order.
        /// </summary>
        public async Task HandleSetSyncTimeSlotDefinitionEventTimer()
        {
            _timeSlotDefinitionEventSynching = true;

            using var scope = _scopeFactory.CreateScope();

            var timeSlotDefinitionBusinessLogic = scope.ServiceProvider.GetRequiredService<ITimeSlotDefinitionBusinessLogic>();
            var timeSlotAvailabilityOverrideBusinessLogic = scope.ServiceProvider.GetRequiredService<ITimeSlotAvailabilityOverrideBusinessLogic>();
            var timeSlotDefinitionTicketTypeBusinessLogic = scope.ServiceProvider.GetRequiredService<ITimeSlotDefinitionTicketTypeBusinessLogic>();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var eventBusinessLogic = scope.ServiceProvider.GetRequiredService<IEventBusinessLogic>();
            
            var selectedEventIds = userSettingBusinessLogic.GetSelectedEventIds().ToList();
            var selectedTicketTypeIds = userSettingBusinessLogic.GetSelectedTicketTypeIds().ToList();

            if (selectedEventIds == null) selectedEventIds = new List<int>();
            if (selectedTicketTypeIds.Any())
                selectedEventIds.AddRange(eventBusinessLogic.GetEventIdsOfTicketTypes(selectedTicketTypeIds).ToList());

            foreach (int selectedEventId in selectedEventIds)
            {
                await timeSlotDefinitionBusinessLogic.SyncTimeSlotDefinitionsOfEvent(selectedEventId);
                await timeSlotAvailabilityOverrideBusinessLogic.SyncTimeSlotAvailabilityOverridesOfEvent(selectedEventId);
                await timeSlotDefinitionTicketTypeBusinessLogic.SyncTimeSlotDefinitionTicketTypesOfEvent(selectedEventId);

            }
            _timeSlotDefinitionEventSynching = false;
        }


        #endregion

        #region DeleteTicketPdfTimer
        private void SetDeleteTicketPdf()
        {
            // 60,000 ms is one minute between PDF cleanups; the callback calls the synchronous
            // cleanup on a thread-pool thread.
            _deleteTicketsPdfTimer = new System.Timers.Timer(60000);
            _deleteTicketsPdfTimer.Elapsed += async (sender, e) =>
            {
                HandleDeleteTicketPdfTimer();
            };
            _deleteTicketsPdfTimer.AutoReset = true;
            _deleteTicketsPdfTimer.Enabled = true;
        }

        /// <summary>
        /// Deletes ticket PDFs that no process holds. Opening a file with FileShare.None throws
        /// IOException when another process, such as the PDF viewer opened by ShowTicketPdf, still
        /// has it open; that exception is swallowed and the file is tried again on the next tick. A
        /// missing folder ends the method at once.
        /// </summary>
        public void HandleDeleteTicketPdfTimer()
        {
            var ticketPdfPath = System.Configuration.ConfigurationManager.AppSettings.Get("TicketPdfPath").ToLower();
            if (!Directory.Exists(ticketPdfPath)) return;
            string[] filePaths = Directory.GetFiles(ticketPdfPath);
            foreach (string file in filePaths)
            {
                try
                {
                    using (FileStream filestream = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        if (!filestream.CanWrite) continue;
                    }
                    File.Delete(file);
                }
                catch (IOException)
                {
                    
                }
            }
        }

        #endregion

        #region SyncCashierTransaction
        private void SetSyncCashierTransactionTimer()
        {
            // 600,000 ms is ten minutes between cashier transaction syncs.
            _cashierTransactionsSyncTimer = new System.Timers.Timer(600000);
            _cashierTransactionsSyncTimer.Elapsed += async (sender, e) =>
            {
                await HandleSetSyncCashierTransactionSyncTimer();
            };
            _cashierTransactionsSyncTimer.AutoReset = true;
            _cashierTransactionsSyncTimer.Enabled = true;
        }

        /// <summary>
        /// Synchronizes cashier transactions while the API is reachable. The selected organizer id
        /// is passed as read, including 0 when none is selected. This flag is not one of those
        /// OR'ed in IsSynchronizing.
        /// </summary>
        public async Task HandleSetSyncCashierTransactionSyncTimer()
        {
            _cashierTransactionSynching = true;
            if (!_vellaTro.HasConnectionToApi)
            {
                _cashierTransactionSynching = false;
                return;
            }

            using var scope = _scopeFactory.CreateScope();

            var cashierTransactionBusinessLogic = scope.ServiceProvider.GetRequiredService<ICashierTransactionBusinessLogic>();
            var userSettingBusinessLogic = scope.ServiceProvider.GetRequiredService<IUserSettingBusinessLogic>();
            var organizerId = userSettingBusinessLogic.GetSelectedOrganizerId();

            await cashierTransactionBusinessLogic.SynchronizeCashierTransaction(organizerId);
            _cashierTransactionSynching = false;
        }
        #endregion
    }
}
