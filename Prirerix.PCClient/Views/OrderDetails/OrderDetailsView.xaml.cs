/*
 * Shows one order's buyer address and tickets, lets the user edit the address and cancel a ticket,
 * and prints the cancellation ticket and cancellation receipt. SetOrderDetails loads either an
 * offline local order or a server order into _localOrder or _order, clearing the other. It builds
 * the ticket rows with their status, selects one row and binds that row's scan logs. The button
 * handlers then act on whichever order field is set and on the selected row. A cancellation passes
 * through checks, a confirmation popup, the server call, the cancelled-ticket print, a reload of
 * the order and a second popup offering the receipt. _hasToUpdate is handed back to the host
 * through the back button event.
 */
using System.Collections;
using System.Printing;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.OrderDetails;
using Prirerix.PCClient.ViewModels.Print;
using Prirerix.PCClient.Views.Common;
using Prirerix.PCClient.Views.PCClientEventArgs;

namespace Prirerix.PCClient.Views.OrderDetails
{
    /// <summary>
    /// Order and ticket details hosted by the guest list and the scan view: buyer address, tickets
    /// with their scan logs, cancellation by the organizer and the cancellation prints. The host
    /// sets the DataContext (an OrderDetailsViewModel) and the three public fields.
    /// </summary>
    public partial class OrderDetailsView : UserControl
    {
        /// <summary>
        /// Set by the host after construction. With no printer settings, both prints show the
        /// CheckPrinterSettings message instead of printing. With no client settings, the cashier
        /// shift check is skipped. The station id goes to the cancellation call and onto both
        /// prints.
        /// </summary>
        public PCClientSettings _pcClientSettings;
        public PrinterSettings _printerSettings;
        public string _stationId;

        public event EventHandler<OrderDetailArgs> BackButtonClick;
        public event EventHandler ShowLoading;
        public event EventHandler HideLoading;

        private readonly IOrderBusinessLogic _orderBusinessLogic;
        private readonly IAddressBusinessLogic _addressBusinessLogic;
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly ITicketBusinessLogic _ticketBusinessLogic;
        private readonly ITicketTypeBusinessLogic _ticketTypeBusinessLogic;
        private readonly IScanLogBusinessLogic _scanLogBusinessLogic;
        private readonly ILocalOrderBusinessLogic _localOrderBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        private readonly ICashierTransactionBusinessLogic _cashierTransactionBusinessLogic;
        private readonly VellaTro _vellaTro;

        private readonly ResourceManager _resourceManager = new(typeof(Resources.OrderDetails.OrderDetails));
        private readonly ResourceManager _ticketStatusResourceManager = new(typeof(Resources.Common.TicketStatus.TicketStatus));
        /// <summary>
        /// Each popup is created once and wired to a single OK handler. The handlers get no ticket
        /// argument and read ViewModel.SelectedTicketDetails at click time.
        /// </summary>
        private readonly ConfirmationPopupUp _cancelTicketConfirmationPopup;
        private readonly ConfirmationPopupUp _receiptConfirmationPopup;
        private readonly MsgBox _msgBox;

        /// <summary>
        /// After SetOrderDetails at most one of these is non-null: _localOrder for an offline
        /// order, _order for a server order. The address save chooses its branch by which one is
        /// set, and the receipt print needs _order.
        /// </summary>
        private Order _order;
        private LocalOrder _localOrder;
        /// <summary>
        /// Cleared by SetOrderDetails. Set by a successful address save and by the cancel handler.
        /// </summary>
        private bool _hasToUpdate;

        public OrderDetailsView(IOrderBusinessLogic orderBusinessLogic,
            IAddressBusinessLogic addressBusinessLogic,
            IUserSettingBusinessLogic userSettingBusinessLogic,
            ITicketBusinessLogic ticketBusinessLogic,
            ITicketTypeBusinessLogic ticketTypeBusinessLogic,
            IScanLogBusinessLogic scanLogBusinessLogic,
            ILocalOrderBusinessLogic localOrderBusinessLogic,
            ILocalTicketBusinessLogic localTicketBusinessLogic,
            IEventBusinessLogic eventBusinessLogic,
            IPrinterBusinessLogic printerBusinessLogic,
            ILocationInfoBusinessLogic locationInfoBusinessLogic,
            ICashierTransactionBusinessLogic cashierTransactionBusinessLogic,
            VellaTro vellaTro)
        {
            InitializeComponent();

            _orderBusinessLogic = orderBusinessLogic;
            _addressBusinessLogic = addressBusinessLogic;
            _userSettingBusinessLogic = userSettingBusinessLogic;
            _ticketBusinessLogic = ticketBusinessLogic;
            _ticketTypeBusinessLogic = ticketTypeBusinessLogic;
            _scanLogBusinessLogic = scanLogBusinessLogic;
            _localOrderBusinessLogic = localOrderBusinessLogic;
            _printerBusinessLogic = printerBusinessLogic;
            _cashierTransactionBusinessLogic = cashierTransactionBusinessLogic;
            _vellaTro = vellaTro;

            _cancelTicketConfirmationPopup = new ConfirmationPopupUp();
            _cancelTicketConfirmationPopup.OkButtonClick += CancelTicketConfirmationPopup_OkButtonClick;
            _receiptConfirmationPopup = new ConfirmationPopupUp();
            _receiptConfirmationPopup.OkButtonClick += ReceiptConfirmationPopup_OkButtonClick;
            _msgBox = MsgBox.Instance;
        }

        /// <summary>
        /// The handlers rely on the host having set DataContext to an OrderDetailsViewModel. Any
        /// other type makes this cast throw.
        /// </summary>
        private OrderDetailsViewModel ViewModel => (OrderDetailsViewModel)DataContext;

        /// <summary>
        /// Loads the order (online: fresh from the service through the business logic; offline:
        /// the local order) and selects the given ticket, if any.
        /// </summary>
        public void SetOrderDetails(int orderId, int? ticketId, bool isOffline)
        {
            ShowLoading?.Invoke(this, EventArgs.Empty);
            // Resetting both order fields first means a failed lookup leaves neither set. The
            // handlers then see no order rather than the previous one.
            _hasToUpdate = false;
            _order = null;
            _localOrder = null;
            var languageId = _userSettingBusinessLogic.GetSelectedLanguageId();
            var tickets = new List<TicketDetailsViewModel>();

            ViewModel.OrderId = orderId;
            ViewModel.IsOfflineOrder = isOffline;

            if (isOffline)
            {
                _localOrder = _localOrderBusinessLogic.GetLocalOrderById(orderId, includeLocalTickets: true);

                if (_localOrder != null)
                {
                    // The cast list holds the same ticket objects, so the types attached here are
                    // the ones the row constructors read next. That is why this runs before the
                    // rows are built.
                    SetTicketTypes(_localOrder.LocalTickets?.Cast<Models.Base.BaseTicket>().ToList());
                    // An offline order always shows its address, since the local order carries the
                    // address fields itself.
                    ViewModel.OrderAddress = new OrderAddressDetailsViewModel(_localOrder) { IsOrderCancelled = _localOrder.IsCancelled, IsVisible = true };

                    foreach (var localTicket in _localOrder.LocalTickets ?? [])
                    {
                        // Offline tickets count as entered from their own IsScanned flag, while
                        // server tickets ask the ticket logic through HasEntered.
                        tickets.Add(SetStatus(new TicketDetailsViewModel(localTicket, languageId), localTicket.IsScanned, _localOrder.IsPaid));
                    }
                }
            }
            else
            {
                _order = _orderBusinessLogic.GetOrderById(orderId, _userSettingBusinessLogic.GetSelectedOrganizerId(), (LanguageEnum)languageId);

                if (_order != null)
                {
                    SetTicketTypes(_order.Tickets?.Cast<Models.Base.BaseTicket>().ToList());
                    var address = _order.OrganizerBuyer?.Address;
                    // Without a buyer address only the invoice number and cancelled flag are
                    // filled, and IsVisible keeps its default. The save handler then finds no
                    // address to update.
                    ViewModel.OrderAddress = address != null
                        ? new OrderAddressDetailsViewModel(_order, address) { IsOrderCancelled = _order.IsCancelled, IsVisible = true }
                        : new OrderAddressDetailsViewModel { InvoiceNumber = _order.InvoiceNr, IsOrderCancelled = _order.IsCancelled };

                    foreach (var ticket in _order.Tickets ?? [])
                    {
                        tickets.Add(SetStatus(new TicketDetailsViewModel(ticket, languageId), _ticketBusinessLogic.HasEntered(ticket), _order.IsPaid));
                    }
                }
            }

            ViewModel.Tickets = tickets;
            // Keeps the requested ticket selected, otherwise the first row. A null ticketId
            // matches no row, so the first row is chosen, and an empty list gives null.
            ViewModel.SelectedTicketDetails = tickets.FirstOrDefault(t => t.TicketId == ticketId) ?? tickets.FirstOrDefault();
            // Must follow the selection, because the scan logs are read for SelectedTicketDetails.
            BindScanLogs();
            HideLoading?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The ticket details need the ticket type with its infos for the type name.
        /// </summary>
        private void SetTicketTypes(IList<Models.Base.BaseTicket> tickets)
        {
            // Skips the service call when there are no tickets.
            if (tickets == null || tickets.Count == 0)
            {
                return;
            }

            // Asks once for all distinct type ids. A ticket whose id is not in the result keeps
            // its current TicketType.
            var ticketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(tickets.Select(t => t.TicketTypeId).Distinct().ToList(), true);

            foreach (var ticket in tickets)
            {
                if (ticketTypes.TryGetValue(ticket.TicketTypeId, out var ticketType))
                {
                    ticket.TicketType = ticketType;
                }
            }
        }

        /// <summary>
        /// Same status order as the guest list: cancelled, entered, paid, else unpaid.
        /// </summary>
        private TicketDetailsViewModel SetStatus(TicketDetailsViewModel ticket, bool isEntered, bool isPaid)
        {
            // The first matching case wins. A cancelled ticket that was also entered shows
            // Canceled. An entered ticket of an unpaid order shows Entered, not Unpaid.
            var status = ticket.IsTicketCancelled ? "Canceled" : isEntered ? "Entered" : isPaid ? "Valid" : "Unpaid";
            var color = ticket.IsTicketCancelled ? "CancelledTicketColor" : isEntered ? "EnteredTicketColor" : isPaid ? "ValidTicketColor" : "UnpaidTicketColor";

            // The status key is looked up in the TicketStatus resources. The colour key is looked
            // up in the application resources, where a missing key, a non-brush value or no
            // current Application leaves StatusColor null.
            ticket.Status = _ticketStatusResourceManager.GetString(status);
            ticket.StatusColor = Application.Current?.TryFindResource(color) as SolidColorBrush;
            return ticket;
        }

        /// <summary>
        /// Scan logs come from the service and exist only for synchronised tickets.
        /// </summary>
        private void BindScanLogs()
        {
            var ticket = ViewModel.SelectedTicketDetails;

            // Offline orders and an empty selection clear the grid. Otherwise deleted logs are
            // dropped and each log becomes an anonymous row of formatted time and status name. The
            // grid binds to these rows by property name.
            dgScanLogs.ItemsSource = ticket == null || ViewModel.IsOfflineOrder
                ? null
                : _scanLogBusinessLogic.GetScanLogsOfTicket(ticket.TicketId)?
                    .Where(sl => !sl.IsDeleted)
                    .Select(sl => new { TimeStamp = sl.TimeStamp.ToString("dd.MM.yyyy HH:mm"), Status = ((ScanStatusEnum)sl.StatusId).ToString() })
                    .ToList();
        }

        private void DgTickets_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebinds the scan logs for the newly selected ticket.
            BindScanLogs();
        }

        private void BtnBack_Click(object sender, RoutedEventArgs e)
        {
            // Tells the host whether the order was changed here, so it can decide to reload its
            // list.
            BackButtonClick?.Invoke(this, new OrderDetailArgs(_hasToUpdate));
        }

        private async void BtnSaveOrderAddress_Click(object sender, RoutedEventArgs e)
        {
            var orderAddress = ViewModel.OrderAddress;

            if (orderAddress == null)
            {
                return;
            }

            // Offline orders update the local order's own fields. Note the differing names: Name
            // goes to LastName and Telephone to Phone.
            if (_localOrder != null)
            {
                _localOrder.Company = orderAddress.Company;
                _localOrder.FirstName = orderAddress.FirstName;
                _localOrder.LastName = orderAddress.Name;
                _localOrder.Street = orderAddress.Street;
                _localOrder.PostalCode = orderAddress.PostCode;
                _localOrder.City = orderAddress.City;
                _localOrder.Phone = orderAddress.Telephone;
                _localOrder.Mobile = orderAddress.Mobile;
                _localOrder.Email = orderAddress.Email;
                await _localOrderBusinessLogic.UpdateLocalOrderAddress(_localOrder);
            }
            else
            {
                var address = _order?.OrganizerBuyer?.Address;

                // Without a visible buyer address (another station's order) there is nothing to save.
                if (address == null)
                {
                    return;
                }

                address.CompanyName = orderAddress.Company;
                address.FirstName = orderAddress.FirstName;
                address.LastName = orderAddress.Name;
                address.Street = orderAddress.Street;
                address.PostCode = orderAddress.PostCode;
                address.City = orderAddress.City;
                address.Phone = orderAddress.Telephone;
                address.Mobile = orderAddress.Mobile;
                address.Email = orderAddress.Email;
                // The edited buyer address object is sent together with the order id.
                await _addressBusinessLogic.UpdateAddressOfOrder(_order.Id, address);
            }

            // Reached only after one of the two saves has completed. A missing address returns
            // before this line, so no message is shown then.
            _hasToUpdate = true;
            _msgBox.ShowDialog(_resourceManager.GetString("OrderAddressUpdated"));
        }

        private void BtnCancelTicket_Click(object sender, RoutedEventArgs e)
        {
            var ticket = ViewModel.SelectedTicketDetails;

            // No selection or an already cancelled ticket ends the click without a message.
            if (ticket == null || ticket.IsTicketCancelled)
            {
                return;
            }

            // A ticket not yet synchronised has no server id to cancel.
            if (ViewModel.IsOfflineOrder)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CannotCancelOfflineTicket"));
                return;
            }

            // The cancellation is a server call, so it is refused without an API connection.
            if (!_vellaTro.HasConnectionToApi)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("NoInternet"));
                return;
            }

            // With enforced cashier check-in, a refund needs an open shift, as a sale does.
            if (_pcClientSettings?.EnforceCashierCheckIn == true
                && _cashierTransactionBusinessLogic.GetUnCompletedTransactionByOrganizerId(_userSettingBusinessLogic.GetSelectedOrganizerId()).Count == 0)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("WarningCashTransaction"));
                return;
            }

            // Only asks for confirmation; the cancellation itself runs in
            // CancelTicketConfirmationPopup_OkButtonClick.
            _cancelTicketConfirmationPopup.ShowConfirmation(_resourceManager.GetString("CancelTicket"), _resourceManager.GetString("CancelTicketConfirmation"));
        }

        private void CancelTicketConfirmationPopup_OkButtonClick(object sender, EventArgs e)
        {
            // Reread at click time. The checks from BtnCancelTicket_Click are not repeated here.
            var ticket = ViewModel.SelectedTicketDetails;

            // A false result shows the failure message and leaves the order, the rows and
            // _hasToUpdate unchanged.
            if (!_ticketBusinessLogic.CancelTicketByOrganizer(ticket.TicketId, _stationId))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("TicketCancelledNotSuccess"));
                return;
            }

            _hasToUpdate = true;
            // Printing happens before the reload, so it uses the row and _order as they were
            // before the cancellation.
            PrintCancelTicket(ticket);
            _msgBox.ShowDialog(_resourceManager.GetString("TicketCancelledSuccess"));

            // The id is taken before SetOrderDetails replaces the rows. The reload then selects
            // the same ticket, so the receipt popup's OK handler prints the refreshed row.
            var ticketId = ticket.TicketId;
            SetOrderDetails(ViewModel.OrderId, ticketId, false);
            _receiptConfirmationPopup.ShowConfirmation(_resourceManager.GetString("ReceiptConfirmation"), _resourceManager.GetString("ReceiptConfirmationMessage"));
        }

        private void ReceiptConfirmationPopup_OkButtonClick(object sender, EventArgs e)
        {
            // Prints whichever row is selected when OK is pressed.
            PrintCancelReceipt(ViewModel.SelectedTicketDetails);
        }

        /// <summary>
        /// Reprints the cancellation receipt of a cancelled ticket.
        /// </summary>
        private void BtnCancelReceipt_Click(object sender, RoutedEventArgs e)
        {
            var ticket = ViewModel.SelectedTicketDetails;

            // Only a cancelled ticket gets a reprinted cancellation receipt.
            if (ticket?.IsTicketCancelled == true)
            {
                PrintCancelReceipt(ticket);
            }
        }

        private void PrintCancelTicket(TicketDetailsViewModel ticket)
        {
            // Without a ticket printer name the user is told to check the settings and nothing is
            // printed.
            if (string.IsNullOrEmpty(_printerSettings?.TicketPrinter))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckPrinterSettings"));
                return;
            }

            // Placeholder names mapped to text, handed to GetCancelTicket to build the printable
            // document. Labels come from the OrderDetails resources and values from the row.
            var substitutionTable = new Hashtable
            {
                { "@textCancelled", _resourceManager.GetString("CancelledStation") },
                { "@stationId", _stationId },
                { "@textTicketCode", _resourceManager.GetString("TicketCode") },
                { "@ticketCode", ticket.TicketCodeFormatted },
                { "@textTicketType", _resourceManager.GetString("TicketType") },
                { "@ticketType", ticket.TicketType },
                { "@textPrice", _resourceManager.GetString("Price") },
                { "@price", ticket.Price.ToString("0.00") },
                { "@currency", _order?.Currency },
                { "@cancelledDate", DateTime.Now.ToString("dd.MM.yyyy HH:mm") }
            };

            Print(_printerSettings.TicketPrinter, _printerBusinessLogic.GetCancelTicket(substitutionTable), "Printing cancelled ticket");
        }

        private void PrintCancelReceipt(TicketDetailsViewModel ticket)
        {
            // An offline order has no _order, so no receipt is printed and no message is shown.
            if (ticket == null || _order == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(_printerSettings?.ReceiptPrinter))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckPrinterSettings"));
                return;
            }

            // The server ticket supplies the price and VAT figures. If it is not found, each of
            // them falls back to 0.
            var orderTicket = _order.Tickets?.FirstOrDefault(t => t.Id == ticket.TicketId);
            var receiptTickets = new List<TicketReceiptViewModel>
            {
                new()
                {
                    TicketTypeName = ticket.TicketType,
                    Currency = _order.Currency,
                    Price = Math.Round(orderTicket?.Price ?? 0, 2),
                    OriginalPrice = Math.Round((orderTicket?.Price ?? 0) - (orderTicket?.Vat ?? 0), 2),
                    VatPercentage = Math.Round(orderTicket?.TicketVATPercentage ?? 0, 2),
                    VatAmount = Math.Round(orderTicket?.Vat ?? 0, 2),
                    Code = ticket.TicketCodeFormatted,
                    TicketTypePrice = orderTicket?.TicketTypePrice ?? 0
                }
            };

            var orderValues = new Hashtable
            {
                { "@mainHeading", _resourceManager.GetString("CancelReceipt") },
                { "@textCancelled", _resourceManager.GetString("CancelledStation") },
                { "@stationId", _stationId },
                { "@textInvoiceNumber", _resourceManager.GetString("Order") },
                { "@invoiceNumber", _order.InvoiceNr },
                { "@textOrderDate", _resourceManager.GetString("DateAndTime") },
                { "@orderDate", DateTime.Now.ToString("dd.MM.yyyy HH:mm") },
                { "@textTotalAmount", _resourceManager.GetString("TotalAmount") },
                { "@orderPrice", (-receiptTickets[0].Price).ToString("0.00") },
                { "@currency", _order.Currency },
                { "@textSignature", _resourceManager.GetString("Signature") },
                { "@hidePrirerixLogo", _printerSettings?.HidePrirerixLogoOnReceipt ?? false }
            };

            // One receipt line for the cancelled ticket, rendered through the cancel receipt
            // template with the order values.
            Print(_printerSettings.ReceiptPrinter, _printerBusinessLogic.GetCancelReceipt("Template/Receipt/CancelReceiptTemplate.xaml", receiptTickets, orderValues), "Printing cancel receipt");
        }

        /// <summary>
        /// No dialog is shown. PrintDocument sends the paginator straight to the queue named
        /// printerName on the local print server, with the description as the job name.
        /// </summary>
        private static void Print(string printerName, System.Windows.Documents.DocumentPaginator document, string description)
        {
            var printDialog = new PrintDialog
            {
                PageRangeSelection = System.Windows.Controls.PageRangeSelection.AllPages,
                UserPageRangeEnabled = true,
                PrintQueue = new PrintQueue(new PrintServer(), printerName)
            };

            printDialog.PrintDocument(document, description);
        }
    }
}
