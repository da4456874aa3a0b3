/*
 * Drives the guest list screen. It loads server tickets or orders plus local ones that are not yet
 * synchronized for the selected events and ticket types, and it pages and filters them. For the
 * selected row it can check in, reset the status, and print tickets, badges and receipts. Two
 * BackgroundWorkers do the loading: one for the first load, and one that first runs the window's
 * order sync. Both fill the shared _ticketTypeIds, filter and count fields that the paging
 * handlers reuse, so SetSelectedTicketTypeIds must run before any count or list query. Order
 * details open in an embedded OrderDetailsView that gets this view's settings objects and reports
 * back when rows need reloading.
 */
#pragma warning disable CS8618
namespace Prirerix.PCClient.Views.GuestList
{
    using Prirerix.PCClient.BusinessLogic.Interfaces;
    using Prirerix.PCClient.Models.Extensions;
    using ViewModels.GuestList;
    using ViewModels.Print;
    using Common;
    using OrderDetails;
    using PCClientEventArgs;
    using ViewModels.OrderDetails;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Text.Json;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using global::Prirerix.Common.Enumerations;
    using Prirerix.Common.Enumerations.Resources.ScanStatusEnumDescriptions;
    using Res_TicketStatus = Resources.Common.TicketStatus.TicketStatus;
    using Res_Guest = Resources.GuestList.GuestList;
    using global::Prirerix.Common.Business.Services;
    using global::Prirerix.Common.Model.Interfaces;
    using System.Printing;
    using System.Windows.Documents;
    using System.Windows.Media;
    using Models;

    public partial class GuestListView : UserControl
    {
        #region Private Global Variables
        /// <summary>
        /// Business-logic services injected through the constructor. Every count, list, check-in,
        /// reset and print operation in this view goes through one of these, and several are also
        /// handed to the embedded order details view.
        /// </summary>
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly ITicketTypeBusinessLogic _ticketTypeBusinessLogic;
        private readonly ITicketBusinessLogic _ticketBusinessLogic;
        private readonly ILocalTicketBusinessLogic _localTicketBusinessLogic;
        private readonly IScanLogBusinessLogic _scanLogBusinessLogic;
        private readonly IEventBusinessLogic _eventBusinessLogic;
        private readonly ILocalOrderBusinessLogic _localOrderBusinessLogic;
        private readonly IOrderBusinessLogic _orderBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        private readonly IBadgeSettingsBusinessLogic _badgeSettingsBusinessLogic;
        private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;
        private readonly ILocationInfoBusinessLogic _locationInfoBusinessLogic;
        private readonly global::Prirerix.Common.VellaTro.VellaTro _vellaTro;

        /// <summary>
        /// Host window, resolved in GuestListView_OnLoaded and null until then. The top bar, the
        /// loading overlay, ticket booking and the PDF view all go through it, so handlers that
        /// dereference it without a null check rely on the Loaded event having run first.
        /// </summary>
        private PCClientWindow _pcClientWindow;
        /// <summary>
        /// Embedded order details screen, created once in the constructor and placed in
        /// ccOrderDetails. The guest list and the details screen toggle visibility instead of
        /// swapping views, so the details instance and its settings live as long as this view.
        /// </summary>
        private readonly OrderDetailsView _orderDetailsView;
        private readonly TicketBooking.TicketBookingView _ticketBookingView;
        /// <summary>
        /// Separate view model that becomes the DataContext of the embedded order details view, so
        /// its bindings stay independent of the guest list's DataContext.
        /// </summary>
        private readonly OrderDetailsViewModel _orderDetailsViewModel = new();
        private readonly GuestListViewModel _guestListViewModel;
        /// <summary>
        /// Two resource lookups: _ticketStatusResourceManager gives the localized status words
        /// (Unpaid, Canceled, Entered, Valid) for grid rows, and _resourceManager gives every other
        /// label, message and print placeholder text.
        /// </summary>
        private readonly ResourceManager _ticketStatusResourceManager = new(typeof(Res_TicketStatus));
        private readonly ResourceManager _resourceManager = new(typeof(Res_Guest));
        /// <summary>
        /// _bgSyncTicketsWorker runs the refresh that first syncs orders, and _bgGetTicketsWorker
        /// runs the plain first load. Their DoWork handlers run off the UI thread, which is why the
        /// date pickers are read through their Dispatcher.
        /// </summary>
        private readonly BackgroundWorker _bgSyncTicketsWorker = new();
        private readonly BackgroundWorker _bgGetTicketsWorker = new();
        /// <summary>
        /// Totals from the last count queries: server rows and local, unsynchronized rows are
        /// counted separately. SetDgGuestListPaginationProperties derives the page count from the
        /// larger of each pair. GetTickets and GetOrders reset them to 0 when no ticket types are
        /// selected.
        /// </summary>
        private int _totalNumberOfTickets = 0;
        private int _totalNumberOfOrders = 0;
        private int _totalNumberOfLocalTickets = 0;
        private int _totalNumberOfLocalOrders = 0;
        /// <summary>
        /// Page size read once from the NumberOfGuestsToSelect app setting. It is used both as the
        /// take count and as the skip multiplier. A missing setting converts to 0, and the paging
        /// math then falls back to a single page.
        /// </summary>
        private readonly int _numberOfRowsToTake;
        /// <summary>
        /// Search text applied to every count and list query. It stays null until the first search
        /// and becomes "" when the search box is blank.
        /// </summary>
        private string? _filterText;
        private int _selectedLanguage;
        private int _selectedOrganizerId;
        private string? _stationId;
        /// <summary>
        /// One-based page the grid shows now. The paging buttons set it, and
        /// OrderDetailsView_BackButtonClick reads it to reload the same page after an edit.
        /// </summary>
        private int _currentGridPage = 1;
        /// <summary>
        /// Status brushes looked up from application resources while the field is initialized.
        /// FindResource throws if a key is missing, so each of these four keys must exist before
        /// the view is constructed.
        /// </summary>
        private readonly SolidColorBrush _validTicketColor = (SolidColorBrush)Application.Current.FindResource("ValidTicketColor");
        private readonly SolidColorBrush _cancelledTicketColor = (SolidColorBrush)Application.Current.FindResource("CancelledTicketColor");
        private readonly SolidColorBrush _enteredTicketColor = (SolidColorBrush)Application.Current.FindResource("EnteredTicketColor");
        private readonly SolidColorBrush _unpaidTicketColor = (SolidColorBrush)Application.Current.FindResource("UnpaidTicketColor");
        /// <summary>
        /// Folder prefix for the ticket and receipt header images, lowercased once. The file name
        /// is appended directly, so the configured value must end with a path separator. A missing
        /// setting makes construction fail on the null-forgiven ToLower call.
        /// </summary>
        private readonly string _templateImagePath = ConfigurationManager.AppSettings.Get("TemplateImagePath")!.ToLower();
        private readonly string _prirerixVatNumber = ConfigurationManager.AppSettings.Get("PrirerixVatNumber")!;
        /// <summary>
        /// Ticket type ids that scope every query. They are the union of the ticket types of the
        /// selected events and the directly selected ticket types, rebuilt by
        /// SetSelectedTicketTypeIds before each full load.
        /// </summary>
        private List<int>? _ticketTypeIds;
        /// <summary>
        /// Set while a refresh sync is running, or when a refresh is skipped because the window is
        /// already syncing orders. BgSyncTicketsWorker_RunWorkerCompleted reads it to decide
        /// whether to show the sync-in-progress message.
        /// </summary>
        private bool _ticketSynching;
        /// <summary>
        /// Settings loaded on every first load. _printerSettings supplies the printer names,
        /// template id and logo flags; _pcClientSettings supplies the workflow flags that switch
        /// action buttons off. The order details view receives the same instances.
        /// </summary>
        private PrinterSettings? _printerSettings;
        private PCClientSettings? _pcClientSettings;
        /// <summary>
        /// One confirmation popup per action. Each popup's OK event runs the matching operation, so
        /// the actual work only happens after the user confirms.
        /// </summary>
        private Common.ConfirmationPopupUp _statusResetConfirmationPopup;
        private readonly Common.ConfirmationPopupUp _checkInConfirmationPopup;
        private readonly Common.ConfirmationPopupUp _ticketPrintConfirmationPopup;
        private readonly Common.ConfirmationPopupUp _ticketPdfPrintConfirmationPopup;
        private readonly Common.ConfirmationPopupUp _badgePrintConfirmationPopup;
        private readonly Common.ConfirmationPopupUp _receiptPrintConfirmationPopup;
        /// <summary>
        /// Shared message box instance used for all errors and success notices in this view.
        /// </summary>
        private readonly Common.MsgBox _msgBox;
        #endregion

        #region Constructor
        /// <summary>
        /// Wires the view together: it builds its own view model as DataContext, stores the
        /// services, hooks the worker, pagination and popup events, and creates the embedded order
        /// details view. No data is loaded here; loading starts in GuestListView_OnLoaded through
        /// BindGuestListView.
        /// </summary>
        public GuestListView(
            ITicketBusinessLogic ticketBusinessLogic,
            IUserSettingBusinessLogic userSettingBusinessLogic,
            ITicketTypeBusinessLogic ticketTypeBusinessLogic,
            IOrderBusinessLogic orderBusinessLogic,
            IAddressBusinessLogic addressBusinessLogic,
            IScanLogBusinessLogic scanLogBusinessLogic,
            IEventBusinessLogic eventBusinessLogic,
            ILocalTicketBusinessLogic localTicketBusinessLogic,
            ILocalOrderBusinessLogic localOrderBusinessLogic,
            TicketBooking.TicketBookingView ticketBookingView,
            IPrinterBusinessLogic printerBusinessLogic,
            IBadgeSettingsBusinessLogic badgeSettingsBusinessLogic,
            ILoginUserPCClientSettingsBusinessLogic loginUserPCClientSettingsBusinessLogic,
            ILocationInfoBusinessLogic locationInfoBusinessLogic,
            ICashierTransactionBusinessLogic cashierTransactionBusinessLogic,
            global::Prirerix.Common.VellaTro.VellaTro vellaTro
            )
        {
            // InitializeComponent must run first, because the named controls such as
            // dgGuestListPagination and ccOrderDetails are used further down.
            InitializeComponent();

            this._guestListViewModel = new GuestListViewModel();

            DataContext = this._guestListViewModel;

            this._userSettingBusinessLogic = userSettingBusinessLogic;
            this._ticketBusinessLogic = ticketBusinessLogic;
            this._ticketTypeBusinessLogic = ticketTypeBusinessLogic;
            this._scanLogBusinessLogic = scanLogBusinessLogic;
            this._eventBusinessLogic = eventBusinessLogic;
            this._localTicketBusinessLogic = localTicketBusinessLogic;
            this._localOrderBusinessLogic = localOrderBusinessLogic;
            this._orderBusinessLogic = orderBusinessLogic;
            this._printerBusinessLogic = printerBusinessLogic;
            this._badgeSettingsBusinessLogic = badgeSettingsBusinessLogic;
            this._loginUserPCClientSettingsBusinessLogic = loginUserPCClientSettingsBusinessLogic;
            this._locationInfoBusinessLogic = locationInfoBusinessLogic;

            this._bgGetTicketsWorker.DoWork += BgGetTicketsWorker_DoWork;
            this._bgGetTicketsWorker.RunWorkerCompleted += BgGetTicketsWorker_RunWorkerCompleted;
            this._bgSyncTicketsWorker.DoWork += BgSyncTicketsWorker_DoWork;
            this._bgSyncTicketsWorker.RunWorkerCompleted += BgSyncTicketsWorker_RunWorkerCompleted;

            this._msgBox = Common.MsgBox.Instance;
            this._vellaTro = vellaTro;
            // The order details view receives the same service instances, including the cashier
            // transaction and address services, which this view keeps no fields for.
            this._orderDetailsView = new OrderDetailsView(orderBusinessLogic, 
                addressBusinessLogic, 
                userSettingBusinessLogic, 
                ticketBusinessLogic, 
                ticketTypeBusinessLogic, 
                scanLogBusinessLogic, 
                this._localOrderBusinessLogic, 
                localTicketBusinessLogic, 
                eventBusinessLogic, 
                printerBusinessLogic,
                locationInfoBusinessLogic,
                cashierTransactionBusinessLogic,
                vellaTro);

            // The details view reports back through these events: returning to the list, possibly
            // with a reload request, and showing or hiding the window's loading overlay.
            this._orderDetailsView.BackButtonClick += OrderDetailsView_BackButtonClick;
            this._orderDetailsView.HideLoading += HideLoading;
            this._orderDetailsView.ShowLoading += ShowLoading;
            this._orderDetailsView.DataContext = this._orderDetailsViewModel;

            this._ticketBookingView = ticketBookingView;

            // Each pagination button only raises an event here; the handlers below compute the
            // skip count and replace the grid's rows.
            this.dgGuestListPagination.BtnFirstPageClick += DgGuestListPagination_BtnFirstPageClick;
            this.dgGuestListPagination.BtnPreviousPageClick += DgGuestListPagination_BtnPreviousPageClick;
            this.dgGuestListPagination.BtnNextPageClick += DgGuestListPagination_BtnNextPageClick;
            this.dgGuestListPagination.BtnLastPageClick += DgGuestListPagination_BtnLastPageClick;

            // Each popup is paired with exactly one OK handler; cancel needs no handler because
            // nothing has happened yet.
            this._statusResetConfirmationPopup = new Common.ConfirmationPopupUp();
            this._statusResetConfirmationPopup.OkButtonClick += StatusResetConfirmationPopup_OkButtonClick;

            this._checkInConfirmationPopup = new Common.ConfirmationPopupUp();
            this._checkInConfirmationPopup.OkButtonClick += CheckInConfirmationPopup_OkButtonClick;

            this._ticketPrintConfirmationPopup = new Common.ConfirmationPopupUp();
            this._ticketPrintConfirmationPopup.OkButtonClick += TicketPrintConfirmationPopup_OkButtonClick;

            this._ticketPdfPrintConfirmationPopup = new Common.ConfirmationPopupUp();
            this._ticketPdfPrintConfirmationPopup.OkButtonClick += TicketPdfPrintConfirmationPopup_OkButtonClick;

            this._badgePrintConfirmationPopup = new Common.ConfirmationPopupUp();
            this._badgePrintConfirmationPopup.OkButtonClick += BadgePrintConfirmationPopup_OkButtonClick;

            this._receiptPrintConfirmationPopup = new Common.ConfirmationPopupUp();
            this._receiptPrintConfirmationPopup.OkButtonClick += ReceiptPrintConfirmationPopup_OkButtonClick;

            this.ccOrderDetails.Content = this._orderDetailsView;
            // Convert.ToInt32 turns a missing setting into 0 instead of throwing, and the
            // pagination control gets the same value as its rows per page.
            this._numberOfRowsToTake = Convert.ToInt32(ConfigurationManager.AppSettings.Get("NumberOfGuestsToSelect"));
            this.dgGuestListPagination.TotalRowsInPage = this._numberOfRowsToTake;
            // Subscribed last, so switching between tickets and orders, toggling
            // OnlyTageskasseTickets, or changing the station reloads the grid only after
            // everything above exists.
            this._guestListViewModel.PropertyChanged += GuestListViewModel_PropertyChanged;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Starts the full load on _bgGetTicketsWorker. RunWorkerAsync throws if the worker is
        /// still busy, so calling this again before the previous load finishes raises an exception.
        /// </summary>
        public void BindGuestListView() 
        {
            _bgGetTicketsWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Returns from the order details screen to the list and restores the window's top bar; it
        /// needs _pcClientWindow to be set.
        /// </summary>
        public void HideOrderEditor()
        {
            _pcClientWindow.ShowTopBar();
            this.gdGuestListMain.Visibility = Visibility.Visible;
            this.gdOrderDetails.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Runs on the UI thread after a refresh. _ticketSynching is still true only when the
        /// refresh was skipped, because a completed refresh resets it, so the message appears only
        /// in the skipped case.
        /// </summary>
        private void BgSyncTicketsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._ticketSynching)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("TicketSyncIsGoingOn")!);
            }
        }

        /// <summary>
        /// Refresh path: it first pushes the window's order sync, then reloads the first page, the
        /// page count and the entered-ticket total. If there is no window, or the window is already
        /// syncing orders, nothing is reloaded and the flag is left set so the completion handler
        /// can warn the user.
        /// </summary>
        private void BgSyncTicketsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_pcClientWindow != null && !_pcClientWindow._orderSynching)
            {
                // Marks the sync as running before stopping the timer, so state readers see the
                // flag for the whole sync window.
                this._ticketSynching = true;

#pragma warning disable CS8602, CS8604
                // The timer is stopped before the manual sync so a timed sync cannot start in
                // parallel with it.
                _pcClientWindow?.OrderSyncTimer?.Stop();
#pragma warning disable AsyncFixer04
                // Task.Run plus Wait blocks this worker thread until the async order sync has
                // finished, so the ticket queries below see the synced data.
                Task.Run(async () =>
                {
                    await this._pcClientWindow.HandleSetSyncOrdersTimer(true);
                }).Wait();
#pragma warning restore AsyncFixer04
                // Stop and then Start restarts the timer, so the next timed sync is a full
                // interval after this manual one.
                _pcClientWindow?.OrderSyncTimer?.Stop();
                _pcClientWindow?.OrderSyncTimer?.Start();
#pragma warning restore CS8602, CS8604

                // Ticket type ids are rebuilt because the selected events or ticket types may have
                // changed since the last load.
                SetSelectedTicketTypeIds();

                // Only the active mode is counted and loaded; the other collection keeps whatever
                // rows it held before.
                if (this._guestListViewModel.IsTicketsSelected)
                {
                    this.GetTicketsCount();
                    this._guestListViewModel.Tickets = this.GetTickets(0);
                }
                else
                {
                    this.GetOrdersCount();
                    this._guestListViewModel.Orders = this.GetOrders(0);
                }

                // The page count is recomputed from the fresh totals, which also resets the
                // pagination control to page 1 to match the first page just loaded.
                this.SetDgGuestListPaginationProperties();
                this.GetEnteredTicketsCount();

                // Cleared only on the success path, before the worker completes, so the completion
                // handler shows no warning after a real refresh.
                this._ticketSynching = false;
            }
            else
            {
                // The window is null or already syncing, so no data is reloaded and the completion
                // handler shows the sync-in-progress message.
                this._ticketSynching = true;
            }
        }


        /// <summary>
        /// First entry point once the control is in a window: it resolves the host, caches the
        /// language and organizer ids used in view models and check-ins, starts the background load
        /// and shows the list instead of order details.
        /// </summary>
        private void GuestListView_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The as-cast yields null when the host window is not a PCClientWindow, and every
            // later _pcClientWindow call depends on this result.
            this._pcClientWindow = Window.GetWindow(this) as PCClientWindow;
            // Cached once per Loaded event; a language or organizer change only affects this view
            // after it is loaded again.
            this._selectedLanguage = this._userSettingBusinessLogic.GetSelectedLanguageId();
            this._selectedOrganizerId = this._userSettingBusinessLogic.GetSelectedOrganizerId();
            
            BindGuestListView();
            // Called right after the load starts; the list becomes visible while the worker is
            // still filling it.
            HideOrderEditor();
        }


        /// <summary>
        /// Loads the logged-in user's workflow settings from stored JSON. If no record or no text
        /// exists it uses a default PCClientSettings instance, so _pcClientSettings is never null
        /// after this runs.
        /// </summary>
        private void GetLoginUserPCClientSettings()
        {
            var userId = this._userSettingBusinessLogic.GetLoggedInUserId();
            var userPCClientSettings = this._loginUserPCClientSettingsBusinessLogic.GetLoginUserPCClientSettingsByLoginUserId(userId);
            // An empty or null SettingsText counts as no settings. Malformed JSON would throw from
            // Deserialize inside the load worker.
            if (userPCClientSettings != null && !string.IsNullOrEmpty(userPCClientSettings.SettingsText))
            {
                this._pcClientSettings = JsonSerializer.Deserialize<PCClientSettings>(userPCClientSettings.SettingsText!);
            }
            else
            {
                this._pcClientSettings = new PCClientSettings();
            }
            // The details view gets the same instance, so both screens enable or disable actions
            // from one settings object.
            this._orderDetailsView._pcClientSettings = this._pcClientSettings;
        }


        /// <summary>
        /// Caches printer settings and the station id, and gives the same values to the order
        /// details view so both print with the same configuration.
        /// </summary>
        private void GetPrinterSettings()
        {
            this._printerSettings = this._userSettingBusinessLogic.GetPrinterSettings();
            this._stationId = this._userSettingBusinessLogic.GetStationId();
            this._orderDetailsView._printerSettings = this._printerSettings;
            this._orderDetailsView._stationId = this._stationId;
        }


        /// <summary>
        /// Builds _ticketTypeIds as the distinct union of the ticket types of the selected events
        /// and the explicitly selected ticket types. It then decides whether adding a single ticket
        /// is offered, and refreshes the station filter options.
        /// </summary>
        private void SetSelectedTicketTypeIds()
        {
            // Starts from an empty list each time, so removed selections don't linger from an
            // earlier load.
            this._ticketTypeIds = new List<int>();
            var eventIds = this._userSettingBusinessLogic.GetSelectedEventIds().ToList();
            if (eventIds.Count > 0)
            {
                // Only queried when at least one event is selected; with no events the list holds
                // just the directly selected ticket types.
                var ticketTypeIds = this._ticketTypeBusinessLogic.GetTicketTypeIdsOfEvent(eventIds);
                this._ticketTypeIds = this._ticketTypeIds.Concat(ticketTypeIds).ToList();
            }

            // Distinct removes overlaps. Example: event ticket types [1, 2] plus selected [2, 5]
            // give [1, 2, 5].
            var ticketTypeIdsFilter = this._userSettingBusinessLogic.GetSelectedTicketTypeIds().ToList();
            this._ticketTypeIds = this._ticketTypeIds.Concat(ticketTypeIdsFilter).Distinct().ToList();

            // Events owning the selected ticket types are added so the add-ticket decision below
            // also covers events picked only through a ticket type. The list may contain duplicate
            // ids.
            if (ticketTypeIdsFilter.Any())
                eventIds.AddRange(this._eventBusinessLogic.GetEventIdsOfTicketTypes(ticketTypeIdsFilter).ToList());

            // The events fetched here only drive DisplayAddTicket; the ticket queries use
            // _ticketTypeIds.
            var events = this._eventBusinessLogic.GetEvents(eventIds: eventIds);
            // Adding a ticket is hidden when no event resolves or when any event has a zone map
            // (ZoneMapId > 0). It is offered only when every resolved event has no zone map.
            if (events.Count > 0 == false
                || events.Any(e => e.Value.ZoneMapId > 0))
            {
                this._guestListViewModel.DisplayAddTicket = false;
            }
            else
            {
                this._guestListViewModel.DisplayAddTicket = true;
            }

            SetStationOptions();
        }


        /// <summary>
        /// Fills the station filter with an "All" entry (null Id) plus every station id found for
        /// the current ticket types, sorted case-insensitively. It merges into an existing list
        /// instead of replacing it, then clears the selected station.
        /// </summary>
        private void SetStationOptions()
        {
            var Options = new List<StationOptionViewModel>();

            // Station ids come from orders of the current ticket types; a null or empty result
            // leaves only the "All" entry.
            var StationIds = this._orderBusinessLogic.GetStationIdsByTicketTypeIds(this._ticketTypeIds!);

            if (StationIds != null && StationIds.Count > 0)
            {
                // Ordinal case-insensitive sort, so "b2" and "B1" order as B1, b2 regardless of
                // culture.
                StationIds = StationIds.OrderBy(item => item, StringComparer.OrdinalIgnoreCase).ToList();
            }

            // The null Id of the "All" option is what GetTicketsCount and the list queries treat
            // as "no station filter".
            StationOptionViewModel allOption = new()
            {
                Id = null,
                Description = this._resourceManager.GetString("All")!
            };

            Options.Add(allOption);

            // Each station id serves as both value and display text.
            if (StationIds != null && StationIds.Count > 0)
            {
                foreach (var item in StationIds)
                {
                    var stationOption = new StationOptionViewModel()
                    {
                        Id = item,
                        Description = item
                    };

                    Options.Add(stationOption);
                }
            }

            //Add new items
            if (Options.Count > 0)
            {
                // When options already exist, only ids not yet present are added; stations that no
                // longer occur stay in the list.
                if (this._guestListViewModel.StationOptionsViewModel?.Count > 0)
                {
                    foreach (var stationOption in Options)
                    {
                        // Matching by Id also keeps the existing "All" entry, because its null Id
                        // equals the new null Id.
                        var existingItem = this._guestListViewModel.StationOptionsViewModel.FirstOrDefault(so => so.Id == stationOption.Id);

                        if (existingItem == null)
                        {
                            this._guestListViewModel.StationOptionsViewModel.Add(stationOption);
                        }
                    }
                }
                else
                {
                    // First fill: the collection is created from the new options in one step.
                    this._guestListViewModel.StationOptionsViewModel = new(Options); 
                }            
            }

            // Resetting the station after each rebuild returns the filter to "All". With
            // OnlyTageskasseTickets on, a change notification for this property makes
            // GuestListViewModel_PropertyChanged reload the list.
            this._guestListViewModel.SelectedStationId = null;
        }

        /// <summary>
        /// Sets _totalNumberOfTickets and _totalNumberOfLocalTickets with the same filters the list
        /// query uses, so the page count matches the rows GetTickets returns.
        /// </summary>
        private void GetTicketsCount()
        {
            DateTime? fromDate = null;
            DateTime? toDate = null;
            // Dispatcher.Invoke runs the read on the picker's UI thread and waits for it, so this
            // method also works from the background workers; on the UI thread it runs directly.
            this.dpFromDate.Dispatcher.Invoke(() =>
            {
                if (this.dpFromDate != null)
                {
                    if (this.dpFromDate.Value.HasValue)
                    {
                        fromDate = this.dpFromDate.Value?.Date;
                    }
                }
            });

            this.dpToDate.Dispatcher.Invoke(() =>
            {
                if (this.dpToDate != null)
                {
                    if (this.dpToDate.Value.HasValue)
                    {
                        // The end date is widened to 23:59:59 of the picked day, so tickets from
                        // that whole day are included; the start date is that day at midnight.
                        toDate = this.dpToDate.Value?.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    }
                }
            });

            // The station filter applies only while OnlyTageskasseTickets is on; otherwise a
            // chosen station is ignored and null is passed.
            var stationId = this._guestListViewModel.OnlyTageskasseTickets && this._guestListViewModel.SelectedStationId != null
                ? this._guestListViewModel.SelectedStationId
                : null;

            // The server count takes the OnlyTageskasseTickets flag; the local count below has no
            // such parameter.
            this._totalNumberOfTickets = this._ticketBusinessLogic.CountTicketsByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                includePCClientOrdersOnly: this._guestListViewModel.OnlyTageskasseTickets,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate);

            // Only local tickets that are not yet synchronized are counted, so a synced ticket
            // counts once, on the server side.
            this._totalNumberOfLocalTickets = this._localTicketBusinessLogic.CountNotSynchronizedLocalTicketsByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate);
        }

        /// <summary>
        /// Order version of GetTicketsCount: the same date, station and filter rules, producing
        /// _totalNumberOfOrders and _totalNumberOfLocalOrders for the paging math.
        /// </summary>
        private void GetOrdersCount()
        {
            DateTime? fromDate = null;
            DateTime? toDate = null;
            this.dpFromDate.Dispatcher.Invoke(() =>
            {
                if (this.dpFromDate != null)
                {
                    if (this.dpFromDate.Value.HasValue)
                    {
                        fromDate = this.dpFromDate.Value?.Date;
                    }
                }

            });

            this.dpToDate.Dispatcher.Invoke(() =>
            {
                if (this.dpToDate != null)
                {
                    if (this.dpToDate.Value.HasValue)
                    {
                        toDate = this.dpToDate.Value?.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    }
                }

            });

            var stationId = this._guestListViewModel.OnlyTageskasseTickets && this._guestListViewModel.SelectedStationId != null
                ? this._guestListViewModel.SelectedStationId
                : null;

            this._totalNumberOfOrders = this._orderBusinessLogic.CountOrdersByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                includePCClientOrdersOnly: this._guestListViewModel.OnlyTageskasseTickets,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate);
            this._totalNumberOfLocalOrders = this._localOrderBusinessLogic.CountNotSynchronizedLocalOrdersByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate);
        }


        /// <summary>
        /// Returns one page of ticket rows: up to _numberOfRowsToTake server tickets followed by up
        /// to _numberOfRowsToTake unsynchronized local tickets, both with the same skip. A page can
        /// therefore hold up to twice the page size. Each row gets a localized status text and
        /// color.
        /// </summary>
        private IList<TicketViewModel> GetTickets(int numberToSkip)
        {
            // With no ticket types selected it returns an empty page and zeroes both totals, so
            // pagination falls back to one page.
            if (this._ticketTypeIds?.Count == 0)
            {
                this._totalNumberOfTickets = 0;
                this._totalNumberOfLocalTickets = 0;
                return new List<TicketViewModel>();
            }

            // The same date and station rules as GetTicketsCount, recomputed here because the
            // pickers may have changed.
            DateTime? fromDate = null;
            DateTime? toDate = null;
            this.dpFromDate.Dispatcher.Invoke(() =>
            {
                if (this.dpFromDate != null)
                {
                    if (this.dpFromDate.Value.HasValue)
                    {
                        fromDate = this.dpFromDate.Value?.Date;
                    }
                }

            });

            this.dpToDate.Dispatcher.Invoke(() =>
            {
                if (this.dpToDate != null)
                {
                    if (this.dpToDate.Value.HasValue)
                    {
                        toDate = this.dpToDate.Value?.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    }
                }

            });

            var stationId = this._guestListViewModel.OnlyTageskasseTickets && this._guestListViewModel.SelectedStationId != null
                ? this._guestListViewModel.SelectedStationId
                : null;

            // Ticket type infos, scan logs and order address are loaded eagerly, because the row
            // view model and HasEntered read them.
            var tickets = this._ticketBusinessLogic.GetTicketsByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                includePCClientOrdersOnly: this._guestListViewModel.OnlyTageskasseTickets,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate,
                includeTicketTypeInfos: true,
                includeScanLogs: true,
                includeOrderAddress: true,
                numberToTake: this._numberOfRowsToTake,
                numberToSkip: numberToSkip);

            // Status precedence for each ticket: canceled (ticket, order or organizer) wins over
            // entered, entered over valid (paid order), and unpaid is the default.
            var viewModels = new List<TicketViewModel>();
            foreach (var ticket in tickets)
            {
                var viewModel = new TicketViewModel(ticket, this._selectedLanguage);

                // Defaults, overwritten by the checks below when a stronger status applies.
                var statusStr = this._ticketStatusResourceManager.GetString("Unpaid");
                var statusColor = this._unpaidTicketColor;

                var isEntered = this._ticketBusinessLogic.HasEntered(ticket);
                // Example: a scanned ticket whose order was then canceled shows Canceled, not
                // Entered, because the cancel test runs first.
                if (ticket.IsCancelled || ticket.Order.IsCancelled || ticket.CancelledByOrganizer)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Canceled");
                    statusColor = this._cancelledTicketColor;
                }
                else if (isEntered)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Entered");
                    statusColor = this._enteredTicketColor;
                }
                else if (ticket.Order.IsPaid)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Valid");
                    statusColor = this._validTicketColor;
                }

                // IsCancelled matches the Canceled status exactly here: it covers the ticket, its
                // order and organizer cancellation.
                viewModel.IsCancelled = ticket.IsCancelled || ticket.Order.IsCancelled || ticket.CancelledByOrganizer;

                viewModel.Status = statusStr!;
                viewModel.StatusColor = statusColor;

                viewModels.Add(viewModel);
            }

            // Local tickets are paged with the same skip and take as server tickets, so each
            // source advances independently by page.
            var localTickets = this._localTicketBusinessLogic.GetNotSynchronizedLocalTicketsByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate,
                includeTicketTypeInfos: true,
                includeLocalOrder: true,
                numberToTake: this._numberOfRowsToTake,
                numberToSkip: numberToSkip);

            foreach (var localTicket in localTickets)
            {
                // The same view model type is built from a local ticket; IsOfflineTicket on it is
                // what later routes check-in, reset and printing to the local services.
                var viewModel = new TicketViewModel(localTicket, this._selectedLanguage);

                var statusStr = this._ticketStatusResourceManager.GetString("Unpaid");
                var statusColor = this._unpaidTicketColor;

                // Local tickets have no scan log lookup; the IsScanned flag alone means Entered.
                var isEntered = localTicket.IsScanned;
                if (localTicket.IsCancelled || localTicket.LocalOrder.IsCancelled || localTicket.CancelledByOrganizer)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Canceled");
                    statusColor = this._cancelledTicketColor;
                }
                else if (isEntered)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Entered");
                    statusColor = this._enteredTicketColor;
                }
                else if (localTicket.LocalOrder.IsPaid)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Valid");
                    statusColor = this._validTicketColor;
                }

                // Here IsCancelled leaves out the local order's cancel flag, which only affects
                // the status text above.
                viewModel.IsCancelled = localTicket.IsCancelled || localTicket.CancelledByOrganizer;

                viewModel.Status = statusStr!;
                viewModel.StatusColor = statusColor;

                viewModels.Add(viewModel);
            }

            // Server rows come first and local rows are appended, so on each page the
            // unsynchronized local tickets appear after the server ones.
            return viewModels;
        }

        /// <summary>
        /// Returns one page of order rows, server orders followed by unsynchronized local orders,
        /// with the same skip and the same double-page-size behavior as GetTickets. Orders have no
        /// Entered state.
        /// </summary>
        private IList<OrderViewModel> GetOrders(int numberToSkip)
        {
            // No ticket types selected: empty page and zeroed order totals.
            if (this._ticketTypeIds?.Count == 0)
            {
                this._totalNumberOfOrders = 0;
                this._totalNumberOfLocalOrders = 0;
                return new List<OrderViewModel>();
            }

            DateTime? fromDate = null;
            DateTime? toDate = null;
            this.dpFromDate.Dispatcher.Invoke(() =>
            {
                if (this.dpFromDate != null)
                {
                    if (this.dpFromDate.Value.HasValue)
                    {
                        fromDate = this.dpFromDate.Value?.Date;
                    }
                }

            });

            this.dpToDate.Dispatcher.Invoke(() =>
            {
                if (this.dpToDate != null)
                {
                    if (this.dpToDate.Value.HasValue)
                    {
                        toDate = this.dpToDate.Value?.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    }
                }

            });

            var stationId = this._guestListViewModel.OnlyTageskasseTickets && this._guestListViewModel.SelectedStationId != null
                ? this._guestListViewModel.SelectedStationId
                : null;

            // Tickets are included because the cancel check and the row view model read each
            // order's ticket collection.
            var orders = this._orderBusinessLogic.GetOrdersByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filter: this._filterText,
                includePCClientOrdersOnly: this._guestListViewModel.OnlyTageskasseTickets,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate,
                includeTickets: true,
                numberToTake: this._numberOfRowsToTake,
                numberToSkip: numberToSkip);

            List<OrderViewModel> viewModels = new();
            foreach (var order in orders)
            {
                var viewModel = new OrderViewModel(order);

                var statusStr = this._ticketStatusResourceManager.GetString("Unpaid");
                var statusColor = this._unpaidTicketColor;

                // An order counts as canceled when it is canceled itself, or when it has at least
                // one ticket and every ticket was canceled by the organizer. Example: 3 tickets, 2
                // canceled by the organizer, gives not canceled, so paid or unpaid decides. An
                // empty ticket list never counts as canceled.
                if (order.IsCancelled || (order.Tickets?.Count > 0 && order.Tickets.All(t => t.CancelledByOrganizer)))
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Canceled");
                    statusColor = this._cancelledTicketColor;
                }
                else if (order.IsPaid)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Valid");
                    statusColor = this._validTicketColor;
                }

                // IsCancelled reflects only the order flag, even when the status shows Canceled
                // because all tickets were canceled by the organizer.
                viewModel.IsCancelled = order.IsCancelled;
                viewModel.Status = statusStr!;
                viewModel.StatusColor = statusColor;
                viewModels.Add(viewModel);
            }

            // Local orders are requested newest first and may include their local tickets for the
            // same all-canceled test.
            var localOrders = this._localOrderBusinessLogic.GetNotSynchronizedLocalOrdersByTicketTypeIds(ticketTypeIds: this._ticketTypeIds!,
                filterBy: this._filterText,
                stationId: stationId,
                fromDate: fromDate,
                toDate: toDate,
                isOrderByDesc: true,
                includeLocalTickets: true,
                numberOfRowsToTake: this._numberOfRowsToTake,
                numberToSkip: numberToSkip);

            // The same status rules apply to local orders, using LocalTickets in place of Tickets.
            foreach (var localOrder in localOrders)
            {
                var viewModel = new OrderViewModel(localOrder);

                var statusStr = this._ticketStatusResourceManager.GetString("Unpaid");
                var statusColor = this._unpaidTicketColor;

                if (localOrder.IsCancelled || (localOrder.LocalTickets?.Count > 0 && localOrder.LocalTickets.All(t => t.CancelledByOrganizer)))
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Canceled");
                    statusColor = this._cancelledTicketColor;
                }
                else if (localOrder.IsPaid)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Valid");
                    statusColor = this._validTicketColor;
                }

                viewModel.IsCancelled = localOrder.IsCancelled;
                viewModel.Status = statusStr!;
                viewModel.StatusColor = statusColor;
                viewModels.Add(viewModel);
            }

            return viewModels;
        }



        /// <summary>
        /// Computes the page count for the active mode and resets the pagination control to page 1.
        /// Callers therefore load the first page together with this call.
        /// </summary>
        private void SetDgGuestListPaginationProperties()
        {
            // Default of one page, kept when both totals are 0 or the page size is 0.
            var NumberOfTotalRows = 1;
            if (this._guestListViewModel.IsTicketsSelected)
            {
                if ((this._totalNumberOfTickets > 0 || this._totalNumberOfLocalTickets > 0)
                    && this._numberOfRowsToTake > 0)
                {
                    // Ceiling division on the larger of the two totals, since both sources are
                    // paged in parallel. Example: 45 server and 12 local tickets with 20 rows per
                    // page give (45 - 1) / 20 + 1 = 3 pages; exactly 40 gives (39 / 20) + 1 = 2.
                    var TotalPage = (Math.Max(this._totalNumberOfTickets, this._totalNumberOfLocalTickets) - 1) 
                        / this._numberOfRowsToTake + 1;
                    if (TotalPage > 0)
                    {
                        NumberOfTotalRows = TotalPage;
                    }
                }
            }
            else
            {
                if (this._totalNumberOfOrders > 0 || this._totalNumberOfLocalOrders > 0)
                {
                    if (this._numberOfRowsToTake > 0)
                    {
                        var TotalPage = (Math.Max(this._totalNumberOfOrders, this._totalNumberOfLocalOrders) - 1) / this._numberOfRowsToTake + 1;
                        if (TotalPage > 0)
                        {
                            NumberOfTotalRows = TotalPage;
                        }
                    }
                }
            }

            // SetValues pushes CurrentPage and TotalPage to the control's display.
            this.dgGuestListPagination.CurrentPage = 1;
            this.dgGuestListPagination.TotalPage = NumberOfTotalRows;
            this.dgGuestListPagination.SetValues();
        }

        /// <summary>
        /// Jumps to the last page when there is more than one. Example: TotalPage 3 with 20 rows
        /// per page skips 40 rows.
        /// </summary>
        private void DgGuestListPagination_BtnLastPageClick(object? sender, EventArgs e)
        {
            if (dgGuestListPagination.TotalPage > 1)
            {
                this._currentGridPage = this.dgGuestListPagination.TotalPage;
                // Skip count for the last page: page size times (TotalPage - 1).
                var numberToSkip = this._numberOfRowsToTake * (this.dgGuestListPagination.TotalPage - 1);
                if (this._guestListViewModel.IsTicketsSelected)
                {
                    this._guestListViewModel.Tickets = this.GetTickets(numberToSkip);
                }
                else
                {
                    this._guestListViewModel.Orders = this.GetOrders(numberToSkip);
                }
            }
        }

        /// <summary>
        /// The control's CurrentPage is still the page being left when this runs. Example: leaving
        /// page 3 with 20 rows per page skips 20 * (3 - 2) = 20 rows, which is page 2.
        /// </summary>
        private void DgGuestListPagination_BtnPreviousPageClick(object? sender, EventArgs e)
        {
            if (this.dgGuestListPagination.CurrentPage > 1)
            {
                this._currentGridPage = this.dgGuestListPagination.CurrentPage - 1;
                // CurrentPage - 2 converts the one-based page being left into the zero-based index
                // of the previous page.
                var numberToSkip = this._numberOfRowsToTake * (this.dgGuestListPagination.CurrentPage - 2);
                if (this._guestListViewModel.IsTicketsSelected)
                {
                    this._guestListViewModel.Tickets = GetTickets(numberToSkip);
                }
                else
                {
                    this._guestListViewModel.Orders = GetOrders(numberToSkip);
                }
            }
        }

        /// <summary>
        /// CurrentPage is the page being left, so skipping page size times CurrentPage loads the
        /// next one. Example: on page 2 with 20 rows per page, 40 rows are skipped to show page 3.
        /// No upper bound is checked here.
        /// </summary>
        private void DgGuestListPagination_BtnNextPageClick(object? sender, EventArgs e)
        {
            var numberToSkip = this._numberOfRowsToTake * this.dgGuestListPagination.CurrentPage;
            this._currentGridPage = this.dgGuestListPagination.CurrentPage + 1;
            if (this._guestListViewModel.IsTicketsSelected)
            {
                this._guestListViewModel.Tickets = GetTickets(numberToSkip);
            }
            else
            {
                this._guestListViewModel.Orders = GetOrders(numberToSkip);
            }

        }

        /// <summary>
        /// Reloads the first page with skip 0; the page count is not recomputed.
        /// </summary>
        private void DgGuestListPagination_BtnFirstPageClick(object? sender, EventArgs e)
        {
            this._currentGridPage = 1;
            if (this._guestListViewModel.IsTicketsSelected)
            {
                this._guestListViewModel.Tickets = GetTickets(0);
            }
            else
            {
                this._guestListViewModel.Orders = GetOrders(0);
            }
        }

        /// <summary>
        /// Clears the selection so the ticket detail panel and its actions no longer point at a
        /// row.
        /// </summary>
        private void BtnCloseTicket_Click(object sender, RoutedEventArgs e)
        {
            this._guestListViewModel.SelectedTicket = null;
            this.gdTicketDetail.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// On a new ticket row selection it works out which actions the workflow settings switch
        /// off, stores the row as SelectedTicket, and shows or hides the detail panel.
        /// </summary>
        private void DgTicketList_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            var selectedTicket = ((TicketViewModel?)this.dgTicketList.SelectedItem);
            if (selectedTicket != null)
            {
                // Check-in, ticket print and badge print are off only when their setting equals
                // Inactice; a null setting leaves them on.
                selectedTicket.InactiveCheckIn = this._pcClientSettings?.GuestListMarkAsEntered == (int)PcClientWorkFlowEnum.Inactice;
                selectedTicket.InactiveTicketPrint = this._pcClientSettings?.GuestListPrintTicket == (int)PcClientWorkFlowEnum.Inactice;
                selectedTicket.InactiveBadgePrint = this._pcClientSettings?.GuestListPrintBadge == (int)PcClientWorkFlowEnum.Inactice;
                // PDF and receipt printing are stricter: they are also off when the setting is
                // null. Example: GuestListPrintReceipt null makes InactiveReceiptPrint true.
                selectedTicket.InactiveTicketPdfPrint = this._pcClientSettings?.GuestListPrintTicketPdf.HasValue != true || this._pcClientSettings?.GuestListPrintTicketPdf == (int)PcClientWorkFlowEnum.Inactice;
                selectedTicket.InactiveReceiptPrint = this._pcClientSettings?.GuestListPrintReceipt.HasValue != true || this._pcClientSettings?.GuestListPrintReceipt == (int)PcClientWorkFlowEnum.Inactice;
            }

            
            // Stored even when null, so a cleared grid selection also clears SelectedTicket.
            this._guestListViewModel.SelectedTicket = selectedTicket;
            
            if (this._guestListViewModel.SelectedTicket == null)
            {
                this.gdTicketDetail.Visibility = Visibility.Hidden;
                return;
            }

            this.gdTicketDetail.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Opens the order of the selected ticket in the embedded details view. The null ticket id
        /// makes the details show the whole order rather than one ticket.
        /// </summary>
        private void BtnOrderId_Click(object sender, RoutedEventArgs e)
        {
            var selectedTicket = this._guestListViewModel.SelectedTicket;
            this._pcClientWindow.HideTopBar();
            gdGuestListMain.Visibility = Visibility.Hidden;
            gdOrderDetails.Visibility = Visibility.Visible;

            // The pattern check also binds orderDetailsView; when the content is another type the
            // list is already hidden and nothing is loaded.
            if (this.ccOrderDetails.Content is not OrderDetailsView orderDetailsView) return;
            orderDetailsView.SetOrderDetails(selectedTicket.OrderId, null, selectedTicket.IsOfflineTicket);
        }

        /// <summary>
        /// Same as BtnOrderId_Click, but passes the ticket id so the details focus on this ticket.
        /// </summary>
        private void BtnTicketCode_Click(object sender, RoutedEventArgs e)
        {
            var selectedTicket = this._guestListViewModel.SelectedTicket;
            this._pcClientWindow.HideTopBar();
            gdGuestListMain.Visibility = Visibility.Hidden;
            gdOrderDetails.Visibility = Visibility.Visible;

            if (this.ccOrderDetails.Content is not OrderDetailsView orderDetailsView) return;
            orderDetailsView.SetOrderDetails(selectedTicket.OrderId, selectedTicket.Id, selectedTicket.IsOfflineTicket);
        }

        /// <summary>
        /// Returning from order details reloads the page the user was on only when the details view
        /// reports changes; totals and page count are left as they were.
        /// </summary>
        private void OrderDetailsView_BackButtonClick(object? sender, OrderDetailArgs orderDetailArgs)
        {
            if (orderDetailArgs.HasToUpdate)
            {
                if (this._guestListViewModel.IsTicketsSelected)
                {
                    // Example: _currentGridPage 3 with 20 rows per page reloads with skip 40.
                    var numberToSkip = this._numberOfRowsToTake * (this._currentGridPage - 1);
                    this._guestListViewModel.Tickets = GetTickets(numberToSkip);
                }
                else
                {
                    var numberToSkip = this._numberOfRowsToTake * (this._currentGridPage - 1);
                    this._guestListViewModel.Orders = this.GetOrders(numberToSkip);
                }
            }

            ShowGuestList();
        }

        /// <summary>
        /// Back handler for the add-ticket flow: it only switches back to the list, without
        /// reloading.
        /// </summary>
        private void AddTicketView_BackButtonClick(object? sender, EventArgs? e)
        {
            ShowGuestList();
        }

        /// <summary>
        /// Restores the list and top bar; the same steps as HideOrderEditor.
        /// </summary>
        private void ShowGuestList()
        {
            this._pcClientWindow.ShowTopBar();
            this.gdGuestListMain.Visibility = Visibility.Visible;
            this.gdOrderDetails.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Relays the details view's loading requests to the window's overlay.
        /// </summary>
        private void ShowLoading(object? sender, EventArgs? e)
        {
            this._pcClientWindow.ShowLoading();
        }

        private void HideLoading(object? sender, EventArgs? e)
        {
            this._pcClientWindow.HideLoading();
        }

        /// <summary>
        /// Applies the search box text as the filter and reloads the first page and page count of
        /// the active mode.
        /// </summary>
        private void BtnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Reset first, so a blank or whitespace-only box clears any earlier filter to "".
            this._filterText = "";
            if (!string.IsNullOrEmpty(this.txtSearch.Text.Trim()))
            {
                // Dots are removed so a code typed in the dotted form printed on tickets, such as
                // ABCD.EFGH, is searched as ABCDEFGH. Surrounding spaces are kept, because only
                // the emptiness test trims.
                this._filterText = this.txtSearch.Text.Replace(".", "");
            }

            // Counts come before the list so SetDgGuestListPaginationProperties below sees current
            // totals.
            if (this._guestListViewModel.IsTicketsSelected)
            {
                GetTicketsCount();
                this._guestListViewModel.Tickets = this.GetTickets(numberToSkip: 0);
            }
            else
            {
                GetOrdersCount();
                this._guestListViewModel.Orders = this.GetOrders(numberToSkip: 0);
            }

            this.SetDgGuestListPaginationProperties();
        }

        /// <summary>
        /// Builds one dropdown entry for each ScanStatusEnum value, using the enum's integer as Id
        /// and a localized description looked up by the value's name.
        /// </summary>
        private IList<TicketStatusViewModel> GetStatusesFOrDropDown()
        {
            var values = Enum.GetValues(typeof(ScanStatusEnum));
            List<TicketStatusViewModel> ticketStatusViewModels = new();
            foreach (var value in values)
            {
                int scanStatusId = (int)value;
                // Looked up in the current thread's UI culture; a missing resource key yields null
                // despite the null-forgiving operator.
                string scanStatusDescription = ScanStatusEnumDescriptions.ResourceManager.GetString(value.ToString()!, System.Threading.Thread.CurrentThread.CurrentUICulture)!;
                ticketStatusViewModels.Add(new TicketStatusViewModel { Id = scanStatusId, Description = scanStatusDescription });
            }

            return ticketStatusViewModels;
        }

        /// <summary>
        /// Only asks for confirmation; the reset runs in
        /// StatusResetConfirmationPopup_OkButtonClick.
        /// </summary>
        private void BtnResetStatus_Click(object sender, RoutedEventArgs e)
        {
            this._statusResetConfirmationPopup.ShowConfirmation(this._resourceManager.GetString("ResetTicketStatus")!, this._resourceManager.GetString("ResetStatusConfirmation")!);
        }

        /// <summary>
        /// Without a selected ticket no confirmation is shown, which also guarantees CheckInTicket
        /// a non-null SelectedTicket.
        /// </summary>
        private void BtnCheckIn_Click(object sender, RoutedEventArgs e)
        {
            if (this._guestListViewModel?.SelectedTicket == null)
                return;

            this._checkInConfirmationPopup.ShowConfirmation(this._resourceManager.GetString("CheckinConfirmation")!, this._resourceManager.GetString("CheckinConfirmationMessage")!);
        }

        /// <summary>
        /// The popup OK handlers run the matching action only after confirmation.
        /// </summary>
        private void BadgePrintConfirmationPopup_OkButtonClick(object? sender, EventArgs? e)
        {
            PrintBadge();
        }

        private void TicketPrintConfirmationPopup_OkButtonClick(object? sender, EventArgs? e)
        {
            PrintTicket();
        }

        private void TicketPdfPrintConfirmationPopup_OkButtonClick(object? sender, EventArgs? e)
        {
            PrintTicketsPdf();
        }

        /// <summary>
        /// A success message appears only when CheckInTicket returns true; failures show their own
        /// message inside it.
        /// </summary>
        private void CheckInConfirmationPopup_OkButtonClick(object? sender, EventArgs? e)
        {
            if (CheckInTicket())
                this._msgBox.ShowDialog(this._resourceManager.GetString("CheckedInSuccessfully")!);
        }

        /// <summary>
        /// Clears the entered state of the selected ticket, through the local service for offline
        /// tickets or through scan logs for server tickets. It then recomputes the row's status
        /// without the Entered state, so the row shows Canceled, Valid or Unpaid.
        /// </summary>
        private void StatusResetConfirmationPopup_OkButtonClick(object? sender, EventArgs? e)
        {
            if (this._guestListViewModel.SelectedTicket == null)
                return;

            // Offline tickets are reset locally; server tickets go through the scan log service
            // below.
            if (this._guestListViewModel.SelectedTicket.IsOfflineTicket)
            {
                var localTicket = this._localTicketBusinessLogic.GetLocalTicket(id: this._guestListViewModel.SelectedTicket.Id,
                    includeLocalOrder: true,
                    includeTicketType: false);

                if (localTicket == null)
                    return;

                // The local order is loaded with the ticket because the status below reads its
                // cancel and paid flags.
                this._localTicketBusinessLogic.ResetLocalTicketCheckInStatusOffline(localTicket);

                // Matches on id and offline flag, because a server ticket and a local ticket can
                // share an id. If the row is not on the current page the method returns before the
                // success message.
                var localTicketViewModel = this._guestListViewModel.Tickets.FirstOrDefault(t => t.Id == localTicket.Id && t.IsOfflineTicket == true);
                if (localTicketViewModel == null)
                    return;

                // The status is recomputed with the same precedence as GetTickets, minus Entered.
                var statusStr = this._ticketStatusResourceManager.GetString("Unpaid");
                SolidColorBrush? statusColor = this._unpaidTicketColor;

                if (localTicket.IsCancelled || localTicket.LocalOrder.IsCancelled || localTicket.CancelledByOrganizer)
                {
                    localTicketViewModel.IsCancelled = localTicket.IsCancelled || localTicket.CancelledByOrganizer;
                    statusStr = this._ticketStatusResourceManager.GetString("Canceled");
                    statusColor = this._cancelledTicketColor;
                }
                else if (localTicket.LocalOrder.IsPaid)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Valid");
                    statusColor = this._validTicketColor;
                }

                localTicketViewModel.Status = statusStr!;
                localTicketViewModel.StatusColor = statusColor;
            }
            else
            {
                // The reset runs before the ticket is reloaded, so the reload reflects the new
                // state.
                this._scanLogBusinessLogic.ResetTicketCheckInStatus(ticketId: this._guestListViewModel.SelectedTicket.Id);

                var ticket = this._ticketBusinessLogic.GetTicket(id: this._guestListViewModel.SelectedTicket.Id,
                    uniqueKey: null,
                    includeScanLogs: false,
                    includeTicketType: false,
                    includeAddress: false,
                    includeOrder: false,
                    includeTicketTypeInfos: false);

                // Matched on id and on being a server row, so a local ticket with the same id
                // isn't updated.
                var ticketViewModel = this._guestListViewModel.Tickets.FirstOrDefault(t => t.Id == ticket.Id && t.IsOfflineTicket == false);
                if (ticketViewModel == null)
                    return;

                var statusStr = this._ticketStatusResourceManager.GetString("Unpaid");
                SolidColorBrush? statusColor = this._unpaidTicketColor;

                if (ticket.IsCancelled || ticket.Order.IsCancelled || ticket.CancelledByOrganizer)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Canceled");
                    statusColor = this._cancelledTicketColor;
                }
                else if (ticket.Order.IsPaid)
                {
                    statusStr = this._ticketStatusResourceManager.GetString("Valid");
                    statusColor = this._validTicketColor;
                }

                ticketViewModel.Status = statusStr!;
                ticketViewModel.StatusColor = statusColor;
            }
            
            // Reached only when the row was found and updated; the early returns above skip this
            // message.
            this._msgBox.ShowDialog(this._resourceManager.GetString("ResetStatusSuccessfully")!);
        }

        /// <summary>
        /// Runs on the UI thread once the first load finishes and removes the window's loading
        /// overlay.
        /// </summary>
        private void BgGetTicketsWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            this._pcClientWindow.HideLoading();
        }

        /// <summary>
        /// The full first load on the worker thread. Settings come first so the view and the
        /// details view share them, ticket type ids before any query, then counts before the page
        /// count, and finally the entered-ticket total.
        /// </summary>
        private void BgGetTicketsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.GetLoginUserPCClientSettings();
            this.GetPrinterSettings();
            // Must precede the count and list calls, which all read _ticketTypeIds.
            this.SetSelectedTicketTypeIds();

            if (this._guestListViewModel.IsTicketsSelected)
            {
                this.GetTicketsCount();
                this._guestListViewModel.Tickets = this.GetTickets(numberToSkip: 0);
            }
            else
            {
                this.GetOrdersCount();
                this._guestListViewModel.Orders = this.GetOrders(numberToSkip: 0);
            }

            SetDgGuestListPaginationProperties();
            GetEnteredTicketsCount();
        }

        /// <summary>
        /// Switches the booking view to single-ticket mode before the window shows it.
        /// </summary>
        private void BtnAddTicket_Click(object sender, RoutedEventArgs e)
        {
            this._ticketBookingView.IsSingleTicketBooking = true;
            _pcClientWindow?.ShowTicketBooking();
        }

        /// <summary>
        /// Only asks for confirmation; PrintBadge runs on OK.
        /// </summary>
        private void BtnPrintBadge_OnClick(object sender, RoutedEventArgs e)
        {
            this._badgePrintConfirmationPopup.ShowConfirmation(this._resourceManager.GetString("BadgePrintConfirmation")!, this._resourceManager.GetString("BadgePrintConfirmationMessage")!);
        }

        /// <summary>
        /// Prints a badge for the selected ticket. It loads the configured badge layout, maps the
        /// ticket's data into BadgeData, renders it through the printer service and sends it
        /// straight to the configured badge printer.
        /// </summary>
        private void PrintBadge()
        {
            // A missing ticket, missing printer settings, badge settings id 0 or an empty badge
            // printer name all show the same check-printer-settings message.
            if (this._guestListViewModel.SelectedTicket == null || this._printerSettings == null || this._printerSettings.BadgeSettingsId == 0 || string.IsNullOrEmpty(this._printerSettings?.BadgePrinter))
            {
                this._msgBox.ShowDialog(this._resourceManager.GetString("CheckPrinterSettings")!);
                return;
            }

            // If no badge settings record exists for the id, it returns silently.
            var badgeSettingsEntity = this._badgeSettingsBusinessLogic.GetBadgeSettingsById(this._printerSettings.BadgeSettingsId);
            if (badgeSettingsEntity == null)
                return;

            var badgeData = new BadgeData();
            // The layout is stored as JSON and is needed both for mapping and for rendering.
            var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(badgeSettingsEntity.SettingsText);
            if (this._guestListViewModel.SelectedTicket.IsOfflineTicket)
            {
                var localTicket = this._localTicketBusinessLogic.GetLocalTicket(id: this._guestListViewModel.SelectedTicket.Id,
                    includeLocalOrder: true,
                    includeTicketType: false);

                if (localTicket == null)
                    return;

                // Local tickets are mapped with their local order; the two null arguments are
                // passed as given.
                badgeData.MapLocalTicket(badgeDetails!,
                    localTicket,
                    null,
                    null);
            }
            else
            {
                var ticket = this._ticketBusinessLogic.GetTicket(id: this._guestListViewModel.SelectedTicket.Id,
                    uniqueKey: null,
                    includeScanLogs: false,
                    includeTicketType: true,
                    includeAddress: false,
                    includeOrder: true,
                    includeTicketTypeInfos: true);

                if (ticket == null)
                    return;

                badgeData.MapTicket(badgeDetails!, ticket);
            }


            // The printer service turns the filled badge data and layout into a printable
            // document.
            var doc = this._printerBusinessLogic.GetBadge(badgeData!, badgeDetails!);

            // The print queue is opened by name on the local print server; an unknown printer name
            // makes this throw.
            var pd = new PrintDialog
            {
                PageRangeSelection = PageRangeSelection.AllPages,
                UserPageRangeEnabled = true,
                PrintQueue = new PrintQueue(new PrintServer(), this._printerSettings?.BadgePrinter)
            };
            // PrintDocument prints directly without showing the dialog; the string is the job name
            // in the queue.
            pd.PrintDocument(doc, "Printing Badge");
        }

        /// <summary>
        /// Records entry for the selected ticket and marks its row Entered. It returns false after
        /// showing a message when the ticket can't be loaded or is canceled. Precondition:
        /// SelectedTicket is not null, which BtnCheckIn_Click ensures before the popup.
        /// </summary>
        private bool CheckInTicket()
        {
            // Offline tickets are checked in locally; server tickets get a scan log entry under
            // the selected organizer.
            if (this._guestListViewModel.SelectedTicket.IsOfflineTicket)
            {
                var localTicket = this._localTicketBusinessLogic.GetLocalTicket(id: this._guestListViewModel.SelectedTicket.Id,
                    includeLocalOrder: false,
                    includeTicketType: false);

                if (localTicket == null)
                {
                    this._msgBox.ShowDialog(this._resourceManager.GetString("CannotCheckin")!);
                    return false;
                }

                // Only the ticket's own cancel flags and organizer cancellation block check-in;
                // the order is not loaded in this branch.
                if (localTicket.IsCancelled || localTicket.CancelledByOrganizer)
                {
                    this._msgBox.ShowDialog(this._resourceManager.GetString("CannotCheckin")!);
                    return false;
                }

                // The check-in is stored before the row lookup, so it counts even when the ticket
                // is not on the current page.
                this._localTicketBusinessLogic.CheckInLocalTicketOffline(localTicket);

                // A missing row still returns true, because the check-in itself succeeded.
                var localTicketViewModel = this._guestListViewModel.Tickets.FirstOrDefault(t => t.Id == localTicket.Id && t.IsOfflineTicket == true);
                if (localTicketViewModel == null)
                    return true;

                localTicketViewModel.Status = this._ticketStatusResourceManager.GetString("Entered");
                localTicketViewModel.StatusColor = this._enteredTicketColor;
            }
            else
            {
                var ticket = this._ticketBusinessLogic.GetTicket(id: this._guestListViewModel.SelectedTicket.Id,
                    uniqueKey: null,
                    includeScanLogs: true,
                    includeTicketType: false,
                    includeAddress: false,
                    includeOrder: false,
                    includeTicketTypeInfos: false);
                
                if (ticket == null)
                {
                    this._msgBox.ShowDialog(this._resourceManager.GetString("CannotCheckin")!);
                    return false;
                }

                if (ticket.IsCancelled || ticket.CancelledByOrganizer)
                {
                    this._msgBox.ShowDialog(this._resourceManager.GetString("CannotCheckin")!);
                    return false;
                }

                // The scan log is written under the organizer id cached in GuestListView_OnLoaded.
                this._scanLogBusinessLogic.CheckIn(ticket, this._selectedOrganizerId);

                var ticketViewModel = this._guestListViewModel.Tickets.FirstOrDefault(t => t.Id == ticket.Id && t.IsOfflineTicket == false);
                if (ticketViewModel == null)
                    return true;

                ticketViewModel.Status = this._ticketStatusResourceManager.GetString("Entered");
                ticketViewModel.StatusColor = this._enteredTicketColor;
            }

            // The entered-ticket total shown elsewhere is not refreshed here; it updates on the
            // next full load or refresh.
            return true;
        }

        /// <summary>
        /// Ticket and PDF printing both confirm first; the OK handlers run PrintTicket and
        /// PrintTicketsPdf.
        /// </summary>
        private void BtnPrintTicket_Click(object sender, RoutedEventArgs e)
        {
            this._ticketPrintConfirmationPopup.ShowConfirmation(this._resourceManager.GetString("TicketPrintConfirmation")!, this._resourceManager.GetString("TicketPrintConfirmationMessage")!);
        }        

        private void BtnPrintTicketPdf_Click(object sender, RoutedEventArgs e)
        {
            this._ticketPdfPrintConfirmationPopup.ShowConfirmation(this._resourceManager.GetString("TicketPdfOpenConfirmation")!, this._resourceManager.GetString("TicketPdfOpenConfirmationMessage")!);
        }

        /// <summary>
        /// Builds the placeholder table for one ticket's print template: keys starting with @ map
        /// to localized labels and formatted ticket, event and price values. Offline and server
        /// tickets use separate loads. The user email template gets extra keys for name, organizer,
        /// place and seat. Returns null when an offline ticket is not found.
        /// </summary>
        private Hashtable? GetTicketDetailsToPrint(int ticketId, bool IsOfflineTicket)
        {
            // Without printer settings or a template id the NormalEpsonPrinter template is
            // assumed, matching the choice in PrintTicket.
            var printerTicketTemplateId = this._printerSettings?.TicketTemplate ?? (int)PcClientTicketTemplateEnum.NormalEpsonPrinter;
            var printerTicketTemplate = (PcClientTicketTemplateEnum)printerTicketTemplateId;
            Hashtable? resultHashtable;
            if (IsOfflineTicket)
            {
                var localTicket = this._localTicketBusinessLogic.GetLocalTicket(id: ticketId,
                    includeLocalOrder: true,
                    includeTicketType: true);

                if (localTicket == null)
                    return null;

                // The event is loaded with its infos so the event name and organizer name can be
                // localized.
                var localEvent = this._eventBusinessLogic.GetEventById(eventId: localTicket.TicketType.EventId,
                   includeEventInfo: true,
                   includeTicketTypes: false);

                // The event's default language is the fallback for localized names; an event
                // without one falls back to English.
                var localEventLanguageId = localEvent.DefaultLanguageId ?? (int)LanguageEnum.English;
                var localEventLanguage = (LanguageEnum)localEventLanguageId;
                // An event without infos gets an empty name instead of a lookup.
                var eventName = localEvent.EventInfos.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                        (LanguageEnum)this._selectedLanguage,
                        localEvent.EventInfos,
                        ei => ei.Id,
                        localEventLanguage,
                        true)!.Name
                    : "";

                var ticketTypeName = localTicket.TicketType.TicketTypeInfos.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                        (LanguageEnum)this._selectedLanguage,
                        localTicket.TicketType.TicketTypeInfos,
                        ei => ei.Id,
                        localEventLanguage,
                        true)!.Name
                    : "";

                // Location infos are only loaded when the event has a location; the place text
                // below stays empty otherwise.
                IList<LocationInfo> localLocationInfos = new List<LocationInfo>();
                if (localEvent.LocationId != null)
                    localLocationInfos = this._locationInfoBusinessLogic.GetLocationInfosByLocationId((int)localEvent.LocationId)!;

                // Groups the unique key in blocks of four with dots. Example: ABCDEFGHIJ becomes
                // ABCD.EFGH.IJ, and ABCDEFGH first becomes ABCD.EFGH. and the TrimEnd removes the
                // trailing dot.
                var localTicketCode = string.IsNullOrEmpty(localTicket.UniqueKey)
                    ? null
                    : Regex.Replace(localTicket.UniqueKey, ".{4}", "$0.").TrimEnd('.');
                // Booked date with colons between day, month and year, separate from the dotted
                // @date value in the table.
                var localTicketDate = localTicket.BookedDate.ToString("dd:MM:yyyy HH:mm:ss");
                // Every value below fills the matching @-placeholder; numbers are rounded to 2
                // places with Math.Round, which rounds halves to even (2.345 gives 2.34), and then
                // formatted as 0.00 in the current culture. @originalPrice is price minus VAT:
                // 12.00 - 1.92 = 10.08.
                var localTicketHeaderImagePath = this._templateImagePath + @"ticketHeader.jpeg";

                //Translate
                resultHashtable = new Hashtable
                {
                    { "@mainHeading", this._resourceManager.GetString("Ticket")! },
                    { "@textCode", this._resourceManager.GetString("Code")! },
                    { "@textInvoiceNumber", this._resourceManager.GetString("Order")! },
                    { "@textTicketDate", this._resourceManager.GetString("DateAndTime")! },
                    { "@textStation", this._resourceManager.GetString("Station")! },
                    { "@textVat", this._resourceManager.GetString("Vat")! },
                    { "@textIncludeVat", this._resourceManager.GetString("IncludeVat")! },
                    { "@textNet", this._resourceManager.GetString("Net")! },
                    { "@textGross", this._resourceManager.GetString("Gross")! },
                    { "@textStart", this._resourceManager.GetString("Start")! },
                    { "@textDoorOpen", this._resourceManager.GetString("DoorOpen")! },
                    { "@textTimeOfEntry", this._resourceManager.GetString("TimeOfEntry")! },
                    { "@textFrom", this._resourceManager.GetString("From")! },
                    { "@textTo", this._resourceManager.GetString("To")! },
                    { "@textDate", this._resourceManager.GetString("Date")! },
                    { "@textOpenDoor", this._resourceManager.GetString("DoorOpening")! },
                    { "@textBegin", this._resourceManager.GetString("Begin")! },
                    { "@textEnd", this._resourceManager.GetString("End")! },
                    { "@textPrice", this._resourceManager.GetString("Price")! },
                    { "@textTicketInsuranceInclude", this._resourceManager.GetString("TicketInsuranceInclude")! },
                    { "@textSector", this._resourceManager.GetString("Sector")! },
                    { "@textPlace", this._resourceManager.GetString("Place")! },
                    { "@textOrderAndTicketCode", this._resourceManager.GetString("OrderAndTicketCode")! },
                    { "@textRow", this._resourceManager.GetString("Row")! },
                    { "@textSeat", this._resourceManager.GetString("Seat")! },
                    { "@textTicketType", this._resourceManager.GetString("TicketType")! },
                    { "@textName", this._resourceManager.GetString("Name")! },
                    { "@textOrganizer", this._resourceManager.GetString("Organizer")! },
                    { "@TimeSlotTicketText", this._resourceManager.GetString("TimeSlotTicketText")! },
                    { "@eventName", eventName },
                    { "@date", localTicket.BookedDate.ToString("dd.MM.yyyy HH:mm") },
                    { "@ticketTypeName", ticketTypeName },
                    { "@ticketTypeStartDate", localTicket.TicketType.Start?.ToString("dd.MM.yyyy HH:mm") },
                    { "@ticketTypeDoorOpening", localTicket.TicketType.OpenDoor?.ToString("dd.MM.yyyy HH:mm") },
                    {
                        "@price",
                        Math.Round(localTicket.Price ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@vatAmount",
                        Math.Round(localTicket.Vat ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@originalPrice",
                        Math.Round((localTicket.Price ?? 0) - (localTicket.Vat ?? 0), 2).ToString("0.00")
                    },
                    {
                        "@ticketVatPercentage",
                        Math.Round(localTicket.TicketVATPercentage ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@currency",
                        localTicket.LocalOrder.Currency
                    },
                    { "@ticketCode", localTicketCode },
                    { "@invoiceNumber", localTicket.LocalOrder.InvoiceNr },
                    { "@ticketDate", localTicketDate },
                    { "@stationId", localTicket.LocalOrder.Abbreviation ?? "" },
                    { "@uniqueKey", string.IsNullOrEmpty(localTicket.DbCode) ? localTicket.UniqueKey : localTicket.DbCode },
                    { "@vatNumber", localEvent.VATNumber ?? "" },
                    { "@headerImage", localTicketHeaderImagePath },
                    { "@seatDetails", "" },
                    { "@hidePrirerixLogo", this._printerSettings?.HidePrirerixLogoOnTicket ?? false },
                    { "@timeOfEntryFrom", localTicket.TimeOfEntryFrom == null ? "" : localTicket.TimeOfEntryFrom?.ToString("hh\\:mm\\:ss") },
                    { "@timeOfEntryTo", localTicket.TimeOfEntryTo == null ? "" : localTicket.TimeOfEntryTo?.ToString("hh\\:mm\\:ss") },
                    { "@ticketTypeDateStart", localTicket.TicketType.Start?.ToString("dd.MM.yyyy") },
                    { "@ticketTypeDoorOpenTime", localTicket.TicketType.OpenDoor?.ToString("HH:mm") },
                    {
                        "@ticketInsurance",
                        Math.Round(localTicket.InsuranceAmount ?? 0, 2).ToString("0.00")
                    },
                    { "@ticketTypeTimeStart", localTicket.TicketType.Start?.ToString("HH:mm") },
                    { "@ticketTypeTimeEnd", localTicket.TicketType.End?.ToString("HH:mm") }
                };

                //ticket generic for print
                if (printerTicketTemplate != PcClientTicketTemplateEnum.Prirerix_user_email)
                    return resultHashtable;

                // Only the user email template gets here; other templates returned the generic
                // table above.
                var organizerName = localEvent.EventInfos.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                        (LanguageEnum)this._selectedLanguage,
                        localEvent.EventInfos,
                        ei => ei.Id,
                        localEventLanguage,
                        true)!.OrganizerNameOnTickets
                    : "";
                
                // First and last name joined by a space; with both empty the result is a single
                // space.
                var customerName = "";
                customerName += string.IsNullOrEmpty(localTicket.FirstName) ? "" : localTicket.FirstName;
                customerName += " ";
                customerName += string.IsNullOrEmpty(localTicket.LastName) ? "" : localTicket.LastName;

                var customerPlace = "";
                // The place prefers the location info in the selected language and otherwise uses
                // the first one. Its text is Name, Street StreetNumber, PostalCode City, joined
                // with commas as written.
                if (localLocationInfos is { Count: > 0 })
                {
                    var locationInfo =
                        localLocationInfos.FirstOrDefault(li => li.LanguageId == this._selectedLanguage);
                    // First() is safe here, because the surrounding check requires at least one
                    // entry.
                    locationInfo ??= localLocationInfos.First();

                    if (locationInfo != null)
                        customerPlace = locationInfo.Name + ", " + locationInfo.Street + " " +
                                        locationInfo.StreetNumber + ", " + locationInfo.PostalCode + " " +
                                        locationInfo.City;
                }

                // Add throws on a duplicate key; these three keys are not in the table built
                // above.
                resultHashtable.Add("@name", customerName);
                resultHashtable.Add("@organizer", organizerName);
                resultHashtable.Add("@place", customerPlace);
            }
            else
            {
                // Server branch: the ticket is loaded with type, address, order and type infos,
                // because the table reads all of them.
                var ticket = new Models.Ticket();
                if (printerTicketTemplate == PcClientTicketTemplateEnum.Prirerix_user_email)
                {
                    //includeZoneMap true
                    ticket = this._ticketBusinessLogic.GetTicket(id: ticketId,
                        uniqueKey: null,
                        includeScanLogs: false,
                        includeTicketType: true,
                        includeAddress: true,
                        includeOrder: true,
                        includeTicketTypeInfos: true);
                }
                else
                {
                    //includeZoneMap false
                    ticket = this._ticketBusinessLogic.GetTicket(id: ticketId,
                        uniqueKey: null,
                        includeScanLogs: false,
                        includeTicketType: true,
                        includeAddress: true,
                        includeOrder: true,
                        includeTicketTypeInfos: true);
                }

                // The event id is null-forgiven and cast; a ticket type without an event id throws
                // here.
                var eventEntity = this._eventBusinessLogic.GetEventById(eventId: (int)ticket.TicketType.EventId!,
                    includeEventInfo: true,
                    includeTicketTypes: false);

                var defaultLanguageId = eventEntity.DefaultLanguageId ?? (int)LanguageEnum.English;
                var defaultLanguage = (LanguageEnum)defaultLanguageId;
                var eventName = eventEntity.EventInfos.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                        (LanguageEnum)this._selectedLanguage,
                        eventEntity.EventInfos,
                        ei => ei.Id,
                        defaultLanguage,
                        true)!.Name
                    : "";

                var ticketTypeName = ticket.TicketType.TicketTypeInfos.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                        (LanguageEnum)this._selectedLanguage,
                        ticket.TicketType.TicketTypeInfos,
                        ei => ei.Id,
                        defaultLanguage,
                        true)!.Name
                    : "";

                IList<LocationInfo> locationInfos = new List<LocationInfo>();
                if (eventEntity.LocationId != null)
                    locationInfos = this._locationInfoBusinessLogic.GetLocationInfosByLocationId((int)eventEntity.LocationId);

                // The server ticket code prefers DbCode as stored and only falls back to the
                // dotted unique key, unlike the offline branch, which always uses the dotted key
                // for @ticketCode.
                string? ticketCode;
                if (!string.IsNullOrEmpty(ticket.DbCode))
                {
                    ticketCode = ticket.DbCode;
                }
                else
                {
                    ticketCode = string.IsNullOrEmpty(ticket.UniqueKey)
                        ? null
                        : Regex.Replace(ticket.UniqueKey, ".{4}", "$0.").TrimEnd('.');
                }

                // The same two date formats and header image rule as in the offline branch.
                var ticketDate = ticket.BookedDate.ToString("dd:MM:yyyy HH:mm:ss");
                var ticketHeaderImagePath = this._templateImagePath + @"ticketHeader.jpeg";

                // Seat text is built only for tickets with an occupancy. Missing zone, row or seat
                // parts print empty after their labels.
                var seatDetails = "";
                if (ticket.OccupancyId != null)
                {
                    seatDetails = $"{this._resourceManager.GetString("Zone")!}: {ticket.Occupancy?.Seat?.Zone?.ZoneName}, " +
                                  $"{this._resourceManager.GetString("Row")!}: {ticket.Occupancy?.Seat?.RowName}, " +
                                  $"{this._resourceManager.GetString("Seat")!}: {ticket.Occupancy?.Seat?.SeatNumber}";
                }

                // A shorter label set than the offline table; the user email labels are added
                // below only when that template is chosen.
                resultHashtable = new Hashtable
                {
                    { "@mainHeading", this._resourceManager.GetString("Ticket")! },
                    { "@textCode", this._resourceManager.GetString("Code")! },
                    { "@textInvoiceNumber", this._resourceManager.GetString("Order")! },
                    { "@textTicketDate", this._resourceManager.GetString("DateAndTime")! },
                    { "@textStation", this._resourceManager.GetString("Station")! },
                    { "@textVat", this._resourceManager.GetString("Vat")! },
                    { "@textIncludeVat", this._resourceManager.GetString("IncludeVat")! },
                    { "@textNet", this._resourceManager.GetString("Net")! },
                    { "@textGross", this._resourceManager.GetString("Gross")! },
                    { "@textStart", this._resourceManager.GetString("Start")! },
                    { "@textDoorOpen", this._resourceManager.GetString("DoorOpen")! },
                    { "@textTimeOfEntry", this._resourceManager.GetString("TimeOfEntry")! },
                    { "@textFrom", this._resourceManager.GetString("From")! },
                    { "@textTo", this._resourceManager.GetString("To")! },
                    { "@TimeSlotTicketText", this._resourceManager.GetString("TimeSlotTicketText")! },
                    { "@eventName", eventName },
                    { "@date", ticket.BookedDate.ToString("dd.MM.yyyy HH:mm") },
                    { "@ticketTypeName", ticketTypeName },
                    { "@ticketTypeStartDate", ticket.TicketType.Start?.ToString("dd.MM.yyyy HH:mm") },
                    { "@ticketTypeDoorOpening", ticket.TicketType.OpenDoor?.ToString("dd.MM.yyyy HH:mm") },
                    {
                        "@price",
                        Math.Round(ticket.Price ?? 0, 2).ToString("0.00")
                    },
                    { "@currency", ticket.Order.Currency },
                    { "@ticketCode", ticketCode },
                    { "@invoiceNumber", ticket.Order.InvoiceNr },
                    { "@ticketDate", ticketDate },
                    { "@stationId", ticket.Order.Abbreviation ?? "" },
                    { "@uniqueKey", string.IsNullOrEmpty(ticket.DbCode) ? ticket.UniqueKey : ticket.DbCode },
                    {
                        "@vatAmount",
                        Math.Round(ticket.Vat ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@originalPrice",
                        Math.Round((ticket.Price ?? 0) - (ticket.Vat ?? 0), 2).ToString("0.00")
                    },
                    {
                        "@ticketVatPercentage",
                        Math.Round(ticket.TicketVATPercentage ?? 0, 2).ToString("0.00")
                    },
                    { "@vatNumber", eventEntity.VATNumber ?? "" },
                    { "@headerImage", ticketHeaderImagePath },
                    { "@seatDetails", seatDetails },
                    { "@hidePrirerixLogo", this._printerSettings?.HidePrirerixLogoOnTicket ?? false },
                    { "@timeOfEntryFrom", ticket.TimeOfEntryFrom == null ? "" : ticket.TimeOfEntryFrom?.ToString("hh\\:mm\\:ss") },
                    { "@timeOfEntryTo", ticket.TimeOfEntryTo == null ? "" : ticket.TimeOfEntryTo?.ToString("hh\\:mm\\:ss") },
                    { "@ticketTypeDateStart", ticket.TicketType.Start?.ToString("dd.MM.yyyy") },
                    { "@ticketTypeDoorOpenTime", ticket.TicketType.OpenDoor?.ToString("HH:mm") },
                    {
                        "@ticketInsurance",
                        Math.Round(ticket.InsuranceAmount ?? 0, 2).ToString("0.00")
                    },
                    { "@ticketTypeTimeStart", ticket.TicketType.Start?.ToString("HH:mm") },
                    { "@ticketTypeTimeEnd", ticket.TicketType.End?.ToString("HH:mm") }
                };

                //ticket generic for print
                if (printerTicketTemplate != PcClientTicketTemplateEnum.Prirerix_user_email)
                    return resultHashtable;

                // These label keys are added only for the user email template; the offline table
                // always contains them.
                resultHashtable.Add("@textDate", this._resourceManager.GetString("Date")!);
                resultHashtable.Add("@textOpenDoor", this._resourceManager.GetString("DoorOpening")!);
                resultHashtable.Add("@textBegin", this._resourceManager.GetString("Begin")!);
                resultHashtable.Add("@textEnd", this._resourceManager.GetString("End")!);
                resultHashtable.Add("@textPrice", this._resourceManager.GetString("Price")!);
                resultHashtable.Add("@textTicketInsuranceInclude", this._resourceManager.GetString("TicketInsuranceInclude")!);
                resultHashtable.Add("@textSector", this._resourceManager.GetString("Sector")!);
                resultHashtable.Add("@textPlace", this._resourceManager.GetString("Place")!);
                resultHashtable.Add("@textOrderAndTicketCode", this._resourceManager.GetString("OrderAndTicketCode")!);
                resultHashtable.Add("@textRow", this._resourceManager.GetString("Row")!);
                resultHashtable.Add("@textSeat", this._resourceManager.GetString("Seat")!);
                resultHashtable.Add("@textTicketType", this._resourceManager.GetString("TicketType")!);
                resultHashtable.Add("@textName", this._resourceManager.GetString("Name")!);
                resultHashtable.Add("@textOrganizer", this._resourceManager.GetString("Organizer")!);

                var organizerName = eventEntity.EventInfos.Any() == true
                    ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                        (LanguageEnum)this._selectedLanguage,
                        eventEntity.EventInfos,
                        ei => ei.Id,
                        defaultLanguage,
                        true)!.OrganizerNameOnTickets
                    : "";

                // Each name part falls back to the buyer's address when the ticket has none.
                // Example: ticket first name empty, buyer address first name set, and ticket last
                // name set together give buyer first name plus the ticket's last name.
                var customerName = (string.IsNullOrEmpty(ticket.FirstName)
                       ? ticket.Order?.OrganizerBuyer?.Address?.FirstName ?? ""
                       : ticket.FirstName)
                       + " " +
                       (string.IsNullOrEmpty(ticket.LastName)
                       ? ticket.Order?.OrganizerBuyer?.Address?.LastName ?? ""
                       : ticket.LastName);

                var customerPlace = "";
                // The same place selection as the offline branch: selected language first,
                // otherwise the first entry.
                if (locationInfos is { Count: > 0 })
                {
                    var locationInfo = locationInfos.FirstOrDefault(li => li.LanguageId == this._selectedLanguage);
                    locationInfo ??= locationInfos.First();

                    if (locationInfo != null)
                        customerPlace = locationInfo.Name + ", " + locationInfo.Street + " " +
                                        locationInfo.StreetNumber + ", " + locationInfo.PostalCode + " " +
                                        locationInfo.City;
                }

                resultHashtable.Add("@name", customerName);
                resultHashtable.Add("@organizer", organizerName);
                resultHashtable.Add("@place", customerPlace);

                // Separate sector, row and seat keys only for seated tickets, each defaulting to
                // an empty string.
                if (ticket.OccupancyId != null)
                {
                    resultHashtable.Add("@sector", ticket.Occupancy?.Seat?.Zone?.ZoneName ?? "");
                    resultHashtable.Add("@row", ticket.Occupancy?.Seat?.RowName ?? "");
                    resultHashtable.Add("@seat", ticket.Occupancy?.Seat?.SeatNumber ?? "");
                }
            }

            // Both branches reach here only for the user email template; the other templates
            // returned early.
            return resultHashtable;
        }
        
        /// <summary>
        /// Opens the ticket PDF for the selected ticket's order through the window, together with
        /// the selected organizer. Offline tickets get no PDF, so nothing happens for them.
        /// </summary>
        private void PrintTicketsPdf()
        {
            if (this._guestListViewModel.SelectedTicket == null)
            {
                return;
            }

            if (!this._guestListViewModel.SelectedTicket.IsOfflineTicket)
            {
                _pcClientWindow?.ShowTicketPdf(this._guestListViewModel.SelectedTicket.OrderId, _selectedOrganizerId);
            }
        }

        /// <summary>
        /// Prints through the configured ticket printer: the selected ticket in tickets mode, or
        /// every ticket of the selected order in orders mode, each as its own print job. A missing
        /// printer name shows the check-printer-settings message.
        /// </summary>
        private void PrintTicket()
        {
            if (this._guestListViewModel.IsTicketsSelected)
            {
                if (this._guestListViewModel.SelectedTicket == null)
                    return;

                // Checked before building any print data, so a missing printer fails fast with a
                // message.
                if (this._printerSettings == null || string.IsNullOrEmpty(this._printerSettings?.TicketPrinter))
                {
                    this._msgBox.ShowDialog(this._resourceManager.GetString("CheckPrinterSettings")!);
                    return;
                }

                // The ticket's offline flag decides whether local or server data fills the
                // template.
                var ticketDetails = GetTicketDetailsToPrint(this._guestListViewModel.SelectedTicket.Id, this._guestListViewModel.SelectedTicket.IsOfflineTicket);
                var printerName = this._printerSettings?.TicketPrinter;
                if (!string.IsNullOrEmpty(printerName))
                {
                    // The same direct print setup as badges: the queue by name on the local print
                    // server, with no dialog shown.
                    var pd = new PrintDialog
                    {
                        PageRangeSelection = PageRangeSelection.AllPages,
                        UserPageRangeEnabled = true,
                        PrintQueue = new PrintQueue(new PrintServer(), printerName)
                    };

                    // If no template is configured, NormalEpsonPrinter is used.
                    var ticketTemplate = (PcClientTicketTemplateEnum)(this._printerSettings?.TicketTemplate.HasValue == true ? this._printerSettings.TicketTemplate! : (int)PcClientTicketTemplateEnum.NormalEpsonPrinter);
                    // The printer service fills the chosen template with the placeholder table and
                    // returns the printable document.
                    var doc = this._printerBusinessLogic.GetTicket(ticketTemplate: ticketTemplate, ticketDetails: ticketDetails);
                    pd.PrintDocument(doc, "Printing Ticket");
                }
            }
            else
            {
                // Orders mode needs a selected order row, otherwise nothing is printed.
                if (this._guestListViewModel.SelectedOrder == null)
                    return;

                if (this._printerSettings == null || string.IsNullOrEmpty(this._printerSettings?.TicketPrinter))
                {
                    this._msgBox.ShowDialog(this._resourceManager.GetString("CheckPrinterSettings")!);
                    return;
                }

                // One job per ticket id of the order, all using the order's offline flag. An order
                // with no tickets prints nothing and shows no message.
                foreach (var ticketId in this._guestListViewModel.SelectedOrder.TicketIds)
                {
                    var ticketDetails = GetTicketDetailsToPrint(ticketId, this._guestListViewModel.SelectedOrder.IsOfflineOrder);
                    var printerName = this._printerSettings?.TicketPrinter;
                    if (!string.IsNullOrEmpty(printerName))
                    {
                        var pd = new PrintDialog
                        {
                            PageRangeSelection = PageRangeSelection.AllPages,
                            UserPageRangeEnabled = true,
                            PrintQueue = new PrintQueue(new PrintServer(), printerName)
                        };
                        var ticketTemplate = (PcClientTicketTemplateEnum)(this._printerSettings?.TicketTemplate.HasValue == true ? this._printerSettings.TicketTemplate! : (int)PcClientTicketTemplateEnum.NormalEpsonPrinter);
                        var doc = this._printerBusinessLogic.GetTicket(ticketTemplate: ticketTemplate, ticketDetails: ticketDetails);
                        pd.PrintDocument(doc, "Printing Ticket");
                    }
                }
            }
           
        }

        /// <summary>
        /// Total entered tickets for the current ticket types: server scans plus scanned local
        /// tickets. It is called after each full load and refresh.
        /// </summary>
        private void GetEnteredTicketsCount()
        {
            var ticketsCount = this._scanLogBusinessLogic.CountScannedTicketsByTicketTypeIds(this._ticketTypeIds!);
            var localTicketsCount = this._localTicketBusinessLogic.CountScannedLocalTicketsByTicketTypeIds(this._ticketTypeIds!);
            this._guestListViewModel.TotalScannedTickets = ticketsCount + localTicketsCount;
        }

        /// <summary>
        /// Starts the refresh only when the sync worker is idle; a second click during a refresh
        /// shows the in-progress message instead of throwing from RunWorkerAsync.
        /// </summary>
        private void BtnRefreshTickets_Click(object sender, RoutedEventArgs e)
        {
            if (!this._bgSyncTicketsWorker.IsBusy)
            {
                this._bgSyncTicketsWorker.RunWorkerAsync();
            }
            else
            {
                this._msgBox.ShowDialog(_resourceManager.GetString("TicketSyncIsGoingOn")!);
            }
        }

        /// <summary>
        /// Receipt printing is confirmed first; the OK handler picks the local or server receipt.
        /// </summary>
        private void BtnPrintReceipt_Click(object sender, RoutedEventArgs e)
        {
            this._receiptPrintConfirmationPopup.ShowConfirmation(this._resourceManager.GetString("ReceiptConfirmation")!, this._resourceManager.GetString("ReceiptConfirmationMessage")!);
        }

        /// <summary>
        /// Chooses the receipt path from the selected row's offline flag in the active mode. It
        /// assumes a row of that mode is selected.
        /// </summary>
        private void ReceiptPrintConfirmationPopup_OkButtonClick(object? sender, EventArgs? e)
        {
            if (this._guestListViewModel.IsTicketsSelected)
            {
                if (this._guestListViewModel.SelectedTicket.IsOfflineTicket)
                {
                    PrintLocalOrderReceipt();
                    return;
                }

                PrintOrderReceipt();
            }
            else
            {
                if (this._guestListViewModel.SelectedOrder.IsOfflineOrder)
                {
                    PrintLocalOrderReceipt();
                    return;
                }

                PrintOrderReceipt();
            }
        }

        /// <summary>
        /// Prints a receipt for an unsynchronized local order. It reads the order with its tickets,
        /// resolves ticket type and event names in the selected language, fills the receipt
        /// placeholders with totals, fees, payment and change, and prints one line per ticket to
        /// the receipt printer. Any exception inside the try block is swallowed, so a failure
        /// prints nothing and shows no message.
        /// </summary>
        private void PrintLocalOrderReceipt()
        {
            // The order id comes from the selected ticket in tickets mode, or from the selected
            // order otherwise.
            var orderId = this._guestListViewModel.IsTicketsSelected ? this._guestListViewModel.SelectedTicket?.OrderId : this._guestListViewModel.SelectedOrder?.Id;
            // The is-not pattern covers both null and non-positive ids, so either returns without
            // printing.
            if (orderId is not > 0)
            {
                return;
            }

            // The local order is null-forgiven below, so an id without a local order throws before
            // the try block.
            LocalOrder? localOrder = this._localOrderBusinessLogic.GetLocalOrderById(orderId: (int)orderId,
                includeLocalTickets: true,
                includeOrderHistories: false,
                includeCashRegisterOperations: false);

            IDictionary<int, TicketType>? localTicketTypes = null;
            var organizerName = "";
            IDictionary<int, Event> events = new Dictionary<int, Event>();
            var eventEntity = new Event();
            var defaultLanguage = LanguageEnum.English;

            // Ticket types, events, organizer name and default language are only resolved when the
            // order has tickets; otherwise the receipt keeps an empty organizer name and English.
            if (localOrder!.LocalTickets.Count > 0)
            {
                localTicketTypes = this._ticketTypeBusinessLogic.GetTicketTypesByIds(localOrder.LocalTickets.Select(t => t.TicketTypeId).ToList(), true);
                // If none of the ticket types are found, it returns without printing.
                if (localTicketTypes.Count <= 0) return;

                // Events are fetched for every distinct event of the order's ticket types, so each
                // line can show its own event name.
                var eventIds = localTicketTypes.Values.ToList().Select(tt => tt.EventId).Distinct().ToList();
                events = this._eventBusinessLogic.GetEvents(eventIds: eventIds, includeEventInfo: true);
                if (events.Count > 0)
                {
                    // The first event supplies the organizer name, default language and organizer
                    // VAT number for the whole receipt.
                    eventEntity = events.First().Value;
                    if (eventEntity != null)
                    {
                        var defaultLanguageId = eventEntity.DefaultLanguageId ?? (int)LanguageEnum.English;
                        defaultLanguage = (LanguageEnum)defaultLanguageId;

                        organizerName = eventEntity.EventInfos.Any() == true
                            ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                                (LanguageEnum)this._selectedLanguage,
                                eventEntity.EventInfos,
                                ei => ei.Id,
                                defaultLanguage,
                                true)!.OrganizerNameOnTickets
                            : "";
                    }
                }
            }

            //try prevent print for orders that created another pc client
            try
            {
                // The total comes through the IOrder interface's TotalAmount.
                var orderPrice = ((IOrder)localOrder).TotalAmount;
                var totalFee = localOrder.DeliverPaymentFee;
                // The fee line sums the delivery/payment fee, insurance, POS charge and both
                // climate partner parts, with null parts counted as 0. Example: 2.00 + 1.50 + 0.50
                // + null + null gives 4.00.
                totalFee += localOrder.TotalInsuranceAmount ?? 0;
                totalFee += localOrder.TotalPosCharge ?? 0;
                totalFee += localOrder.ClimatePartnerAmountWithoutVat ?? 0;
                totalFee += localOrder.ClimatePartnerVat ?? 0;
                var paymentMethod = "";
                // POS, Bankomat and CreditcardOnsite get a localized label from resources; any
                // other method prints the enum name as it is.
                if (localOrder.PaymentMethodId == (int)PaymentTypeEnum.POS ||
                    localOrder.PaymentMethodId == (int)PaymentTypeEnum.Bankomat ||
                    localOrder.PaymentMethodId == (int)PaymentTypeEnum.CreditcardOnsite)
                    paymentMethod = this._resourceManager.GetString(
                        ((PaymentTypeEnum)localOrder.PaymentMethodId!).ToString())!;
                else paymentMethod = ((PaymentTypeEnum)localOrder.PaymentMethodId!).ToString();

                var headerImagePath = this._templateImagePath + @"receiptHeader.jpeg";

                // Change is paid cash minus the order total when cash was given. Example: paid
                // 50.00 for 42.50 gives 7.50. Without payment, or with a zero or negative amount,
                // change is 0.
                decimal change;
                if (localOrder.PaidMoney != null && localOrder.PaidMoney > 0)
                {
                    change = (decimal)localOrder.PaidMoney - orderPrice;
                }
                else
                {
                    change = decimal.Zero;
                }

                // The receipt placeholders. @textCashPaid switches to the Given label for a
                // negative paid amount; @paymentMethodId falls back to the fixed string "5" when
                // the order has none; @totalOrderPrice adds the voucher back onto the total, so
                // voucher 10.00 and total 42.50 print 52.50.
                var receiptDetails = new Hashtable
                {
                    { "@mainHeading", this._resourceManager.GetString("Receipt")! },
                    { "@textCode", this._resourceManager.GetString("Code")! },
                    { "@textInvoiceNumber", this._resourceManager.GetString("Order")! },
                    { "@textOrderDate", this._resourceManager.GetString("DateAndTime")! },
                    { "@textStation", this._resourceManager.GetString("Station")! },
                    { "@textVat", this._resourceManager.GetString("Vat")! },
                    { "@textIncludeVat", this._resourceManager.GetString("IncludeVat")! },
                    { "@textTotalAmount", this._resourceManager.GetString("TotalAmount")! },
                    { "@textOrganizer", this._resourceManager.GetString("Organizer")! },
                    { "@textAdditionalCost", this._resourceManager.GetString("AdditionalCost")! },
                    { "@textPaymentMethod", this._resourceManager.GetString("PaymentMethod")! },
                    { "@textNet", this._resourceManager.GetString("Net")! },
                    { "@textGross", this._resourceManager.GetString("Gross")! },
                    { "@textReduced", this._resourceManager.GetString("Reduced")! },
                    { "@textCashPaid", this._resourceManager.GetString((localOrder.PaidMoney ?? 0) < 0 ? "Given" : "CashPaid")! },
                    { "@textCashBalance", this._resourceManager.GetString("CashBalance")! },
                    { "@textVoucher", this._resourceManager.GetString("Voucher")! },
                    { "@textOrderTotal", this._resourceManager.GetString("Total")! },
                    { "@organizerName", organizerName },
                    { "@invoiceNumber", localOrder.InvoiceNr },
                    {
                        "@orderDate",
                        localOrder.DateCreated.ToString("dd.MM.yyyy HH:mm")
                    },
                    { "@currency", localOrder.Currency },
                    {
                        "@orderPrice",
                        Math.Round(orderPrice, 2).ToString("0.00")
                    },
                    {
                        "@totalFee",
                        Math.Round(totalFee, 2).ToString("0.00")
                    },
                    { "@prirerixVat", this._prirerixVatNumber },
                    { "@stationId", this._stationId },
                    { "@organizerVatNumber", eventEntity?.VATNumber ?? "-" },
                    { "@headerImage", headerImagePath },
                    { "@paymentMethod", paymentMethod },
                    { "@hidePrirerixLogo", this._printerSettings?.HidePrirerixLogoOnReceipt ?? false },
                    {
                        "@cashPaid",
                        Math.Round(localOrder.PaidMoney ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@cashBalance",
                        Math.Round(change, 2).ToString("0.00")
                    },
                    { "@paymentMethodId", localOrder.PaymentMethodId?.ToString() ?? "5" },
                    {
                        "@voucherAmount",
                        Math.Round(localOrder.VoucherAmount ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@totalOrderPrice",
                        Math.Round((localOrder.VoucherAmount ?? 0) + orderPrice, 2).ToString("0.00")
                    }
                };

                // One receipt line per local ticket of the order.
                var ticketReceiptList = new List<TicketReceiptViewModel>();

                foreach (var ticket in localOrder.LocalTickets)
                {
                    string ticketTypeName = "";
                    // Ticket types missing from the lookup leave the type name empty.
                    if (localTicketTypes.TryGetValue(ticket.TicketTypeId, out var ticketType))
                        ticketTypeName = ticketType.TicketTypeInfos.Any() == true
                            ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                                (LanguageEnum)this._selectedLanguage,
                                ticketType.TicketTypeInfos,
                                tti => tti.Id,
                                defaultLanguage,
                                true)!.Name
                            : "";

                    // The receipt code uses the same block-of-four dotted form as printed tickets.
                    var ticketCode = string.IsNullOrEmpty(ticket.UniqueKey)
                        ? null
                        : Regex.Replace(ticket.UniqueKey, ".{4}", "$0.").TrimEnd('.');


                    var eventName = "";
                    // The event name comes from the event of the ticket's type; an event missing
                    // from the lookup leaves the name empty.
                    if (events.TryGetValue(ticketType.EventId, out var event1))
                        if (event1 != null)
                            eventName = event1.EventInfos.Any() == true
                                ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                                    (LanguageEnum)this._selectedLanguage,
                                    event1.EventInfos,
                                    ei => ei.Id,
                                    defaultLanguage,
                                    true)!.Name
                                : "";

                    // Discount is the type's list price minus the ticket's net original price
                    // (OriginalPrice - OriginalVat), minus the overhead when its status is
                    // OverheadNotIncludedAndNotCalculated. Example: 30.00 - (25.00 - 4.00) - (2.00
                    // + 0.40) = 6.60. If either overhead part is null their sum is null and counts
                    // as 0.
                    TicketReceiptViewModel ticketReceiptViewModel = new()
                    {
                        EventName = eventName,
                        TicketTypeName = ticketTypeName,
                        Currency = localOrder.Currency,
                        Price = Math.Round(ticket.Price ?? 0, 2),
                        OriginalPrice = Math.Round((ticket.Price ?? 0) - (ticket.Vat ?? 0), 2),
                        VatPercentage = Math.Round(ticket.TicketVATPercentage ?? 0, 2),
                        VatAmount = Math.Round(ticket.Vat ?? 0, 2),
                        Code = ticketCode,
                        TicketTypePrice = ticket.TicketTypePrice ?? 0,
                        Discount = (ticket.TicketTypePrice ?? 0) - (ticket.OriginalPrice - ticket.OriginalVat) - (
                            ticket.OverheadCalculationStatus == (int)TicketCalculationStatusEnum.OverheadNotIncludedAndNotCalculated
                                ? (ticket.OverheadAmount + ticket.OverheadVatAmount) ?? 0
                                : 0)
                    };
                    ticketReceiptList.Add(ticketReceiptViewModel);
                }

                // Without a configured receipt printer the receipt is built but not printed, and
                // no message appears.
                var printerName = this._printerSettings?.ReceiptPrinter;
                if (string.IsNullOrEmpty(printerName)) return;
                var pd = new PrintDialog
                {
                    PageRangeSelection = PageRangeSelection.AllPages,
                    UserPageRangeEnabled = true,
                    PrintQueue = new PrintQueue(new PrintServer(), printerName)
                };

                // The printer service fills the receipt template with the ticket lines and
                // placeholder table.
                var doc = this._printerBusinessLogic.GetReceipt(templateContentPath: "Template/Receipt/ReceiptTemplate.xaml",
                    ticketReceiptViewModels: ticketReceiptList,
                    receiptDetails: receiptDetails);
                pd.PrintDocument(doc, "Printing Receipt");
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// Server order version of PrintLocalOrderReceipt: the same lookups, placeholders, ticket
        /// lines and swallowed exceptions, but with the order loaded from the server order service.
        /// </summary>
        private void PrintOrderReceipt()
        {
            // Because && binds tighter than ||, it returns in tickets mode when the selected
            // ticket has no positive order id, and in either mode whenever a selected ticket is
            // offline.
            if (this._guestListViewModel.IsTicketsSelected && this._guestListViewModel.SelectedTicket?.OrderId > 0 == false
                || this._guestListViewModel.SelectedTicket?.IsOfflineTicket == true)
            {
                return;
            }

            // The order id comes from the ticket or the order depending on the mode; a missing
            // order returns silently.
            var order = this._orderBusinessLogic.GetOrderDetailsById(orderId: this._guestListViewModel.IsTicketsSelected ? this._guestListViewModel.SelectedTicket.OrderId : this._guestListViewModel.SelectedOrder.Id,
                includeTickets: true);

            if (order == null)
                return;

            IDictionary<int, TicketType>? ticketTypes = null;
            var organizerName = "";
            IDictionary<int, Event> events = new Dictionary<int, Event>();
            var eventEntity = new Event();
            var defaultLanguage = LanguageEnum.English;

            // As in the local version, ticket types and events are resolved only when the order
            // has tickets, and a failed ticket type lookup ends the method.
            if (order.Tickets.Count > 0)
            {
                ticketTypes = this._ticketTypeBusinessLogic.GetTicketTypesByIds(order.Tickets.Select(t => t.TicketTypeId).ToList(), true);
                if (ticketTypes.Count <= 0) return;

                var eventIds = ticketTypes.Values.ToList().Select(tt => tt.EventId).Distinct().ToList();
                events = this._eventBusinessLogic.GetEvents(eventIds: eventIds, includeEventInfo: true);
                if (events.Count > 0)
                {
                    eventEntity = events.First().Value;
                    if (eventEntity != null)
                    {
                        var defaultLanguageId = eventEntity.DefaultLanguageId ?? (int)LanguageEnum.English;
                        defaultLanguage = (LanguageEnum)defaultLanguageId;

                        organizerName = eventEntity.EventInfos.Any() == true
                            ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                                (LanguageEnum)this._selectedLanguage,
                                eventEntity.EventInfos,
                                ei => ei.Id,
                                defaultLanguage,
                                true)!.OrganizerNameOnTickets
                            : "";
                    }
                }
            }

            //try prevent print for orders that created another pc client
            try
            {
                // The total, fee sum, payment label and change follow the same rules as the local
                // receipt.
                var orderPrice = ((IOrder)order).TotalAmount;
                var totalFee = order.DeliverPaymentFee;
                totalFee += order.TotalInsuranceAmount ?? 0;
                totalFee += order.TotalPosCharge ?? 0;
                totalFee += order.ClimatePartnerAmountWithoutVat ?? 0;
                totalFee += order.ClimatePartnerVat ?? 0;
                var paymentMethod = "";
                if (order.PaymentMethodId == (int)PaymentTypeEnum.POS ||
                    order.PaymentMethodId == (int)PaymentTypeEnum.Bankomat ||
                    order.PaymentMethodId == (int)PaymentTypeEnum.CreditcardOnsite)
                    paymentMethod = this._resourceManager.GetString(
                        ((PaymentTypeEnum)order.PaymentMethodId!).ToString())!;
                else paymentMethod = ((PaymentTypeEnum)order.PaymentMethodId!).ToString();

                var headerImagePath = this._templateImagePath + @"receiptHeader.jpeg";

                decimal change;
                if (order.PaidMoney != null && order.PaidMoney > 0)
                {
                    change = (decimal)order.PaidMoney - orderPrice;
                }
                else
                {
                    change = decimal.Zero;
                }

                // The same placeholder keys and fallbacks as the local receipt, filled from the
                // server order.
                var receiptDetails = new Hashtable
                {
                    { "@mainHeading", this._resourceManager.GetString("Receipt")! },
                    { "@textCode", this._resourceManager.GetString("Code")! },
                    { "@textInvoiceNumber", this._resourceManager.GetString("Order")! },
                    { "@textOrderDate", this._resourceManager.GetString("DateAndTime")! },
                    { "@textStation", this._resourceManager.GetString("Station")! },
                    { "@textVat", this._resourceManager.GetString("Vat")! },
                    { "@textIncludeVat", this._resourceManager.GetString("IncludeVat")! },
                    { "@textTotalAmount", this._resourceManager.GetString("TotalAmount")! },
                    { "@textOrganizer", this._resourceManager.GetString("Organizer")! },
                    { "@textAdditionalCost", this._resourceManager.GetString("AdditionalCost")! },
                    { "@textPaymentMethod", this._resourceManager.GetString("PaymentMethod")! },
                    { "@textNet", this._resourceManager.GetString("Net")! },
                    { "@textGross", this._resourceManager.GetString("Gross")! },
                    { "@textReduced", this._resourceManager.GetString("Reduced")! },
                    { "@textCashPaid", this._resourceManager.GetString((order.PaidMoney ?? 0) < 0 ? "Given" : "CashPaid")! },
                    { "@textCashBalance", this._resourceManager.GetString("CashBalance")! },
                    { "@textVoucher", this._resourceManager.GetString("Voucher")! },
                    { "@textOrderTotal", this._resourceManager.GetString("Total")! },
                    { "@organizerName", organizerName },
                    { "@invoiceNumber", order.InvoiceNr },
                    { "@orderDate", order.DateCreated.ToString("dd.MM.yyyy HH:mm") },
                    { "@currency", order.Currency },
                    {
                        "@orderPrice",
                        Math.Round(orderPrice, 2).ToString("0.00")
                    },
                    {
                        "@totalFee",
                        Math.Round(totalFee, 2).ToString("0.00")
                    },
                    { "@prirerixVat", this._prirerixVatNumber },
                    { "@stationId", this._stationId },
                    { "@organizerVatNumber", eventEntity.VATNumber ?? "-" },
                    { "@headerImage", headerImagePath },
                    { "@paymentMethod", paymentMethod },
                    { "@hidePrirerixLogo", this._printerSettings?.HidePrirerixLogoOnReceipt ?? false },
                    {
                        "@cashPaid",
                        Math.Round(order.PaidMoney ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@cashBalance",
                        Math.Round(change, 2).ToString("0.00")
                    },
                    { "@paymentMethodId", order.PaymentMethodId?.ToString() ?? "5" },
                    {
                        "@voucherAmount",
                        Math.Round(order.VoucherAmount ?? 0, 2).ToString("0.00")
                    },
                    {
                        "@totalOrderPrice",
                        Math.Round((order.VoucherAmount ?? 0) + orderPrice, 2).ToString("0.00")
                    }
                };

                var ticketReceiptList = new List<TicketReceiptViewModel>();

                // One receipt line per server ticket, with the same name, code and discount rules
                // as the local receipt.
                foreach (var ticket in order.Tickets)
                {
                    string ticketTypeName = "";
                    if (ticketTypes.TryGetValue(ticket.TicketTypeId, out var ticketType))
                        ticketTypeName = ticketType.TicketTypeInfos.Any() == true
                            ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                                (LanguageEnum)this._selectedLanguage,
                                ticketType.TicketTypeInfos,
                                tti => tti.Id,
                                defaultLanguage,
                                true)!.Name
                            : "";

                    var eventName = "";
                    // The event name is resolved through the ticket type's event, as in the local
                    // receipt.
                    if (events.TryGetValue(ticketType.EventId, out var event1))
                        if (event1 != null)
                            eventName = event1.EventInfos.Any() == true
                                ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                                    (LanguageEnum)this._selectedLanguage,
                                    event1.EventInfos,
                                    ei => ei.Id,
                                    defaultLanguage,
                                    true)!.Name
                                : "";

                    var ticketCode = string.IsNullOrEmpty(ticket.UniqueKey)
                        ? null
                        : Regex.Replace(ticket.UniqueKey, ".{4}", "$0.").TrimEnd('.');


                    TicketReceiptViewModel ticketReceiptViewModel = new()
                    {
                        EventName = eventName,
                        TicketTypeName = ticketTypeName,
                        Currency = order.Currency,
                        Price = Math.Round(ticket.Price ?? 0, 2),
                        OriginalPrice = Math.Round((ticket.Price ?? 0) - (ticket.Vat ?? 0), 2),
                        VatPercentage = Math.Round(ticket.TicketVATPercentage ?? 0, 2),
                        VatAmount = Math.Round(ticket.Vat ?? 0, 2),
                        Code = ticketCode,
                        TicketTypePrice = ticket.TicketTypePrice ?? 0,
                        Discount = (ticket.TicketTypePrice ?? 0) - (ticket.OriginalPrice - ticket.OriginalVat) - (
                            ticket.OverheadCalculationStatus == (int)TicketCalculationStatusEnum.OverheadNotIncludedAndNotCalculated
                                ? (ticket.OverheadAmount + ticket.OverheadVatAmount) ?? 0
                                : 0)
                    };
                    ticketReceiptList.Add(ticketReceiptViewModel);
                }

                // Printing is skipped silently when no receipt printer is configured.
                var printerName = this._printerSettings?.ReceiptPrinter;
                if (string.IsNullOrEmpty(printerName)) return;
                var pd = new PrintDialog
                {
                    PageRangeSelection = PageRangeSelection.AllPages,
                    UserPageRangeEnabled = true,
                    PrintQueue = new PrintQueue(new PrintServer(), printerName)
                };

                var doc = this._printerBusinessLogic.GetReceipt(templateContentPath: "Template/Receipt/ReceiptTemplate.xaml",
                    ticketReceiptViewModels: ticketReceiptList,
                    receiptDetails: receiptDetails);
                pd.PrintDocument(doc, "Printing Ticket");
            }
            catch
            {
                //ignored
            }
        }

        private void ChbOnlyTageskasseTickets_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Order-grid twin of DgTicketList_OnSelectedCellsChanged: it sets the same action flags on
        /// the selected order and shows its detail panel.
        /// </summary>
        private void DgOrderList_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // A direct cast; it assumes every item in the order grid is an OrderViewModel.
            var selectedOrder = (OrderViewModel)this.dgOrderList.SelectedItem;
            if (selectedOrder != null)
            {
                selectedOrder.InactiveCheckIn = this._pcClientSettings?.GuestListMarkAsEntered == (int)PcClientWorkFlowEnum.Inactice;
                selectedOrder.InactiveTicketPrint = this._pcClientSettings?.GuestListPrintTicket == (int)PcClientWorkFlowEnum.Inactice;
                selectedOrder.InactiveBadgePrint = this._pcClientSettings?.GuestListPrintBadge == (int)PcClientWorkFlowEnum.Inactice;
                selectedOrder.InactiveTicketPdfPrint = this._pcClientSettings?.GuestListPrintTicketPdf.HasValue != true || this._pcClientSettings?.GuestListPrintTicketPdf == (int)PcClientWorkFlowEnum.Inactice;
                selectedOrder.InactiveReceiptPrint = this._pcClientSettings?.GuestListPrintReceipt.HasValue != true || this._pcClientSettings?.GuestListPrintReceipt == (int)PcClientWorkFlowEnum.Inactice;
            }

            
            // A null selection clears SelectedOrder and hides the detail panel.
            this._guestListViewModel.SelectedOrder = selectedOrder;
            var visibility = this._guestListViewModel.SelectedOrder == null ? Visibility.Hidden : Visibility.Visible;
            this.gdOrderDetail.Visibility = visibility;
        }

        /// <summary>
        /// Reloads the first page and page count when the mode switches between tickets and orders,
        /// when OnlyTageskasseTickets changes, or when the station changes while
        /// OnlyTageskasseTickets is on. A station change alone is ignored, because the station
        /// filter only applies with that flag.
        /// </summary>
        private void GuestListViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GuestListViewModel.IsTicketsSelected)
                || e.PropertyName == nameof(GuestListViewModel.OnlyTageskasseTickets)
                || (this._guestListViewModel.OnlyTageskasseTickets
                && e.PropertyName == nameof(GuestListViewModel.SelectedStationId))
                )
            {
                if (this._guestListViewModel.IsTicketsSelected)
                {
                    GetTicketsCount();
                    // The inactive mode's collection is cleared so only one grid holds rows.
                    this._guestListViewModel.Orders = null;
                    this._guestListViewModel.Tickets = this.GetTickets(0);
                }
                else
                {
                    GetOrdersCount();
                    this._guestListViewModel.Tickets = null;
                    this._guestListViewModel.Orders = this.GetOrders(0);
                }

                this.SetDgGuestListPaginationProperties();
            }
        }

        /// <summary>
        /// Clears the order selection and hides its detail panel.
        /// </summary>
        private void BtnCloseOrder_OnClick(object sender, RoutedEventArgs e)
        {
            this._guestListViewModel.SelectedOrder = null;
            this.gdOrderDetail.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Opens the selected order in the embedded details view without focusing a ticket; it
        /// assumes an order is selected.
        /// </summary>
        private void BtnOrderDetailsOrderId_OnClick(object sender, RoutedEventArgs e)
        {
            var selectedOrder = this._guestListViewModel.SelectedOrder;
            this._pcClientWindow.HideTopBar();
            gdGuestListMain.Visibility = Visibility.Hidden;
            gdOrderDetails.Visibility = Visibility.Visible;

            if (this.ccOrderDetails.Content is not OrderDetailsView orderDetailsView) return;
            orderDetailsView.SetOrderDetails(selectedOrder.Id, null, selectedOrder.IsOfflineOrder);
        }

        /// <summary>
        /// Reloads the first page with the current filter, without rereading the search box, and
        /// clears the inactive mode's rows.
        /// </summary>
        private void BtnListSearch_OnClick(object sender, RoutedEventArgs e)
        {
            if (this._guestListViewModel.IsTicketsSelected)
            {
                GetTicketsCount();
                this._guestListViewModel.Orders = null;
                this._guestListViewModel.Tickets = this.GetTickets(0);
            }
            else
            {
                GetOrdersCount();
                this._guestListViewModel.Tickets = null;
                this._guestListViewModel.Orders = this.GetOrders(0);
            }

            this.SetDgGuestListPaginationProperties();
        }

        /// <summary>
        /// Copies the chosen station option into the view model; selecting "All" stores a null id,
        /// which removes the station filter.
        /// </summary>
        private void CmbStationId_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedValue = (sender as ComboBox)?.SelectedItem;
            if (selectedValue == null)
                return;

            var selectedStationOption = (StationOptionViewModel)selectedValue;
            // When this value changes and OnlyTageskasseTickets is on,
            // GuestListViewModel_PropertyChanged reloads the list.
            this._guestListViewModel.SelectedStationId = selectedStationOption.Id;
        }

        #endregion
    }
}
#pragma warning restore CS8618
