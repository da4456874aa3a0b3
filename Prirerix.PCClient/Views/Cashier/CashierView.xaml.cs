/*
 * Runs the cashier shift screen: it opens a shift with a cash-in amount, moves it to cash
 * counting, finalizes it, and prints a cash register report and a cash count slip for it.
 * SetCashierView must run first (it runs on Loaded); it loads the organizer, station, user,
 * language, next bill number, default cash-in and printer settings into fields that every handler
 * reads. GetCashierTransactions loads the shifts twice over: as view models for the grid, and as
 * raw entities in _transactions, which saving, status changes and printing look up by Id. A
 * shift's status goes from CheckedIn through CountingCash to Completed, and each save reloads the
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Printing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.ViewModels.Cashier;
using Prirerix.PCClient.ViewModels.Extensions.Cashier;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.Cashier
{
    /// <summary>
    /// Interaction logic for CashierView.xaml
    /// </summary>
    public partial class CashierView : UserControl
    {
        /// <summary>
        /// Currency text taken from application settings and placed on both printouts.
        /// </summary>
        private readonly string _defaultCurrency = ConfigurationManager.AppSettings.Get("DefaultCurrency");

        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly ICashierTransactionBusinessLogic _cashierTransactionBusinessLogic;
        private readonly ILocalOrderBusinessLogic _localOrderBusinessLogic;
        private readonly IOrganizerCancelledTicketBusinessLogic _organizerCancelledTicketBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        private readonly ITicketTypeBusinessLogic _ticketTypeBusinessLogic;
        /// <summary>
        /// Bound as the DataContext, so assigning its properties (selected shift, editor
        /// visibility, options, list) is how the handlers drive the UI.
        /// </summary>
        private readonly CashierViewModel _cashierViewModel;

        private readonly ResourceManager _resourceManager;

        private readonly MsgBox _msgBox;
        /// <summary>
        /// Raw entities from the last search, kept in step with CashierTransactions; it stays null
        /// until the first search runs.
        /// </summary>
        private IList<CashierTransaction> _transactions;

        /// <summary>
        /// These fields hold the session values that SetCashierView copies from user settings. They
        /// keep their defaults (0 or null) until that call.
        /// </summary>
        private int _selectedOrganizerId;
        private string _stationId;
        private int _loginUserId;
        private string _loginUserName;
        private int _selectedLanguageId;

        /// <summary>
        /// The optional configured cash-in amount. When it is above zero it is offered as a third
        /// choice in the cash-in and cash-out lists.
        /// </summary>
        private decimal? _defaultCashIn;

        private PrinterSettings _printerSettings;
        /// <summary>
        /// Sequence number that the next new shift will get. It is advanced in memory and in user
        /// settings after each insert.
        /// </summary>
        private int _nextCashRegisterBillNumber;

        /// <summary>
        /// Only stores the dependencies and binds the view model; the session values load later in
        /// SetCashierView, once the control is loaded.
        /// </summary>
        public CashierView(
            IUserSettingBusinessLogic userSettingBusinessLogic,
            ICashierTransactionBusinessLogic cashierTransactionBusinessLogic,
            ILocalOrderBusinessLogic localOrderBusinessLogic,
            IOrganizerCancelledTicketBusinessLogic organizerCancelledTicketBusinessLogic,
            IPrinterBusinessLogic printerBusinessLogic,
            ITicketTypeBusinessLogic ticketTypeBusinessLogic)
        {
            InitializeComponent();

            // Localized labels, statuses and messages all come from the Cashier resource set
            // through this manager.
            _resourceManager = new ResourceManager(typeof(Resources.Cashier.Cashier));

            _cashierViewModel = new CashierViewModel();
            DataContext = _cashierViewModel;

            _userSettingBusinessLogic = userSettingBusinessLogic;
            _cashierTransactionBusinessLogic = cashierTransactionBusinessLogic;
            _localOrderBusinessLogic = localOrderBusinessLogic;
            _organizerCancelledTicketBusinessLogic = organizerCancelledTicketBusinessLogic;
            _printerBusinessLogic = printerBusinessLogic;
            _ticketTypeBusinessLogic = ticketTypeBusinessLogic;

            _msgBox = MsgBox.Instance;
        }

        /// <summary>
        /// Reads every session value before building the options and searching, because the search
        /// filters by _selectedOrganizerId.
        /// </summary>
        public void SetCashierView()
        {
            _selectedOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
            _stationId = _userSettingBusinessLogic.GetStationId();
            _loginUserId = _userSettingBusinessLogic.GetLoggedInUserId();
            _loginUserName = _userSettingBusinessLogic.GetLoggedInUserName();
            _selectedLanguageId = _userSettingBusinessLogic.GetSelectedLanguageId();
            _nextCashRegisterBillNumber = _userSettingBusinessLogic.GetNextCashRegisterBillNumber();

            _defaultCashIn = _userSettingBusinessLogic.GetDefaultCashIn();
            _printerSettings = _userSettingBusinessLogic.GetPrinterSettings();

            SetCashInAndOutSelections();
            GetCashierTransactions();
        }

        private void BtnCashierTransactionsSearch_OnClick(object sender, RoutedEventArgs e)
        {
            GetCashierTransactions();
        }

        /// <summary>
        /// Builds the amount choices shared by the cash-in and cash-out combo boxes. With a default
        /// cash-in of 150 the list is "Select" (-1), "0.00" (0) and "150.00" (150).
        /// </summary>
        private void SetCashInAndOutSelections()
        {
            var selections = new List<CashInAndOutOptionViewModel>();

            // The placeholder has value -1. If it is picked as cash-in, ValidateViewModel rejects
            // the negative amount, so a real amount has to be chosen.
            var defaultValue = new CashInAndOutOptionViewModel
            {
                Value = -1,
                Description = _resourceManager.GetString("Select")
            };
            selections.Add(defaultValue);

            var zeroValue = new CashInAndOutOptionViewModel
            {
                Value = 0,
                Description = 0.ToString("F2")
            };
            selections.Add(zeroValue);

            // A null or non-positive default adds no third option.
            if (_defaultCashIn is > 0)
            {
                var defaultCashIn = new CashInAndOutOptionViewModel
                {
                    Value = _defaultCashIn.Value,
                    Description = _defaultCashIn.Value.ToString("F2")
                };
                selections.Add(defaultCashIn);
            }

            _cashierViewModel.CashInAndOutOptions = selections;
        }

        /// <summary>
        /// Only one unfinished shift per organizer is allowed. A new one opens only when no
        /// uncompleted transaction exists, and nothing happens when no organizer is selected.
        /// </summary>
        private void BtnAddWorkFlow_OnClick(object sender, RoutedEventArgs e)
        {
            if (_selectedOrganizerId <= 0)
            {
                return;
            }

            if (_cashierTransactionBusinessLogic.GetUnCompletedTransactionByOrganizerId(_selectedOrganizerId)?.Count > 0)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CompleteExistingTransaction"));
                return;
            }

            // A fresh view model has Id 0, which SaveTransaction and ValidateViewModel treat as a
            // new shift.
            var model = new CashierTransactionViewModel();

            _cashierViewModel.SelectedCashierTransaction = model;
            _cashierViewModel.ShowEditorWindow = true;
        }

        /// <summary>
        /// Clearing SelectedItem does not reopen the editor: the grid selection handler returns
        /// when the item is null.
        /// </summary>
        private void BtnCloseTransactionDetail_Click(object sender, RoutedEventArgs e)
        {
            _cashierViewModel.SelectedCashierTransaction = null;
            _cashierViewModel.ShowEditorWindow = false;
            dgCashierTransactions.SelectedItem = null;
        }

        /// <summary>
        /// Validates before saving. The validation shows its own message, so a failure just skips
        /// the save.
        /// </summary>
        private async void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateViewModel())
            {
                await SaveTransaction();
            }
        }

        /// <summary>
        /// Inserts the shift when Id is 0 and updates it otherwise, then reruns the search so that
        /// the grid and _transactions show the stored state.
        /// </summary>
        private async Task SaveTransaction()
        {
            if (_cashierViewModel.SelectedCashierTransaction.Id == 0)
            {
                var newModel = new CashierTransaction();

                // A new shift is stamped here with the start time, organizer, station, CheckedIn
                // status and the current bill number. It is then mapped onto a new entity together
                // with the logged-in user.
                _cashierViewModel.SelectedCashierTransaction.StartDate = DateTime.Now;
                _cashierViewModel.SelectedCashierTransaction.OrganizerId = _selectedOrganizerId;
                _cashierViewModel.SelectedCashierTransaction.Status = (int)CashierTransactionStatusEnum.CheckedIn;
                _cashierViewModel.SelectedCashierTransaction.StationId = _stationId;
                _cashierViewModel.SelectedCashierTransaction.SequenceNumber = _nextCashRegisterBillNumber;

                newModel.MapCashierTransactionViewModel(_cashierViewModel.SelectedCashierTransaction);
                newModel.LoginUserId = _loginUserId;
                newModel.LoginUserName = _loginUserName;

                // The selection is cleared only after the insert, so a new shift leaves the editor
                // closed. The receipt handler relies on this.
                await _cashierTransactionBusinessLogic.InsertCashierTransaction(newModel);

                _cashierViewModel.SelectedCashierTransaction = null;
                _cashierViewModel.ShowEditorWindow = false;
                dgCashierTransactions.SelectedItem = null;

                // The stored counter and the in-memory one both advance by one. With next number
                // 41, this shift gets 41, and settings and the field then hold 42.
                _userSettingBusinessLogic.SetNextCashRegisterBillNumber(_nextCashRegisterBillNumber + 1);
                _nextCashRegisterBillNumber++;
            }
            else
            {
                // Without a prior search there are no entities to update, so nothing is saved and
                // the list is not refreshed.
                if (_transactions == null)
                {
                    return;
                }

                // A shift that a later search left out is looked up among the open shifts.
                var existingTransaction = _transactions.FirstOrDefault(ct => ct.Id == _cashierViewModel.SelectedCashierTransaction.Id)
                    ?? _cashierTransactionBusinessLogic.GetUnCompletedTransactionByOrganizerId(_selectedOrganizerId).FirstOrDefault(ct => ct.Id == _cashierViewModel.SelectedCashierTransaction.Id);
                // Copies the edited values onto the stored entity, so the update sends its
                // existing fields together with the changes.
                existingTransaction.MapCashierTransactionViewModel(_cashierViewModel.SelectedCashierTransaction);

                await _cashierTransactionBusinessLogic.UpdateCashierTransaction(existingTransaction);
            }

            GetCashierTransactions();
        }

        /// <summary>
        /// Validation depends on the stage. A new shift needs only a non-negative cash-in. An
        /// existing shift needs a name, a non-negative cash-in and cash-out, and a cash balance
        /// that is present and not negative.
        /// </summary>
        private bool ValidateViewModel()
        {
            if (_cashierViewModel.SelectedCashierTransaction.Id == 0)
            {
                if (_cashierViewModel.SelectedCashierTransaction.CashIn < 0)
                {
                    _msgBox.ShowDialog(_resourceManager.GetString("WarningToCheckValues"));
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_cashierViewModel.SelectedCashierTransaction.Name)
                    || _cashierViewModel.SelectedCashierTransaction.CashIn < 0
                    || _cashierViewModel.SelectedCashierTransaction.CashOut < 0
                    || !_cashierViewModel.SelectedCashierTransaction.CashBalance.HasValue
                    || _cashierViewModel.SelectedCashierTransaction.CashBalance < 0)
                {
                    _msgBox.ShowDialog(_resourceManager.GetString("WarningToCheckValues"));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A shift that is not completed is validated and saved before printing, so the report uses
        /// stored values. Completed shifts are printed as they are.
        /// </summary>
        private async void BtnCashReceipt_Click(object sender, RoutedEventArgs e)
        {
            if (_cashierViewModel.SelectedCashierTransaction.Status != (int)CashierTransactionStatusEnum.Completed)
            {
                if (!ValidateViewModel())
                {
                    return;
                }

                await SaveTransaction();
            }

            // Saving a new shift clears the selection.
            if (_cashierViewModel.SelectedCashierTransaction == null)
            {
                return;
            }

            CashReceipt();
        }

        /// <summary>
        /// Gathers the orders and cancelled tickets between the shift's start and end, or up to now
        /// for an open shift, and passes them to PrintCashRegister.
        /// </summary>
        private void CashReceipt()
        {
            IList<LocalOrder> localOrders;
            IList<OrganizerCancelledTicket> cancelledTickets;

            // The start date marks the beginning of the sales window, so without it no report is
            // built.
            if (!_cashierViewModel.SelectedCashierTransaction.StartDate.HasValue)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("StartDateNull"));
                return;
            }

            // The printer is checked before any data is fetched, so a missing printer setting
            // stops the work early with a message.
            if (string.IsNullOrEmpty(_printerSettings?.CashRegisterPrinter))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("PleaseSelectPrinter"));
                return;
            }

            localOrders = _localOrderBusinessLogic.GetLocalOrdersByDates(
                _cashierViewModel.SelectedCashierTransaction.StartDate.Value,
                _cashierViewModel.SelectedCashierTransaction.EndDate ?? DateTime.Now,
                true);

            cancelledTickets = _organizerCancelledTicketBusinessLogic.GetOrganizerCancelledTicketsByDates(
                _cashierViewModel.SelectedCashierTransaction.StartDate.Value,
                _cashierViewModel.SelectedCashierTransaction.EndDate ?? DateTime.Now,
                true);

            // Printing goes ahead when only one of the two lists is null; a missing order list
            // is printed as empty.
            if (localOrders == null
                && cancelledTickets == null)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("NoTicket"));
                return;
            }

            PrintCashRegister(localOrders ?? new List<LocalOrder>(), cancelledTickets);
        }

        /// <summary>
        /// Same save-first rule as the cash receipt; afterwards the count slip is printed even when
        /// saving closed the editor.
        /// </summary>
        private async void BtnCountingReceipt_Click(object sender, RoutedEventArgs e)
        {
            if (_cashierViewModel.SelectedCashierTransaction.Status != (int)CashierTransactionStatusEnum.Completed)
            {
                if (!ValidateViewModel())
                {
                    return;
                }

                await SaveTransaction();
            }

            PrintCashCount();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            _cashierViewModel.SelectedCashierTransaction = null;
            _cashierViewModel.ShowEditorWindow = false;
            dgCashierTransactions.SelectedItem = null;
        }

        /// <summary>
        /// The session setup runs each time the control raises Loaded, so the fields and the list
        /// are refreshed then as well.
        /// </summary>
        private void CashierView_Loaded(object sender, RoutedEventArgs e)
        {
            SetCashierView();
        }

        /// <summary>
        /// Searches by organizer and the view model's date range. Each result becomes a grid row
        /// with a localized status and button label.
        /// </summary>
        private void GetCashierTransactions()
        {
            var searchResult = _cashierTransactionBusinessLogic.GetCashierTransactions(
                _selectedOrganizerId,
                _cashierViewModel.FromDate,
                _cashierViewModel.ToDate);

            var searchResultViewModel = new List<CashierTransactionViewModel>();

            foreach (var item in searchResult)
            {
                var model = new CashierTransactionViewModel();

                model.MapCashierTransaction(item);

                // Statuses of zero or below get no status text.
                if (item.Status > 0)
                {
                    model.StatusText = _resourceManager.GetString(((CashierTransactionStatusEnum)item.Status).ToString());
                }

                // Completed shifts show "Details" and all others show "Edit", matching the
                // editor's read-only and editable use.
                if (item.Status == (int)CashierTransactionStatusEnum.Completed)
                {
                    model.EditButtonText = _resourceManager.GetString("Details");
                }
                else
                {
                    model.EditButtonText = _resourceManager.GetString("Edit");
                }

                searchResultViewModel.Add(model);
            }

            // The view models are assigned before the raw list; both come from the same search, so
            // the Ids match by position and by value.
            _cashierViewModel.CashierTransactions = searchResultViewModel;
            _transactions = searchResult;
        }

        /// <summary>
        /// The row button carries the shift Id in CommandParameter. The shift is found among the
        /// grid view models, not among the raw entities.
        /// </summary>
        private void BtnEditTransaction_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            var id = (int)button.CommandParameter;

            var model = _cashierViewModel.CashierTransactions.FirstOrDefault(ct => ct.Id == id);

            if (model != null)
            {
                _cashierViewModel.SelectedCashierTransaction = model;
                _cashierViewModel.ShowEditorWindow = true;
            }
        }

        /// <summary>
        /// Checks the text as it would be if the new input were appended at the end, not at the
        /// caret. For "12." plus "5" the result is "12.5" and matches; for "1.2" plus "." the
        /// result is "1.2." and is rejected.
        /// </summary>
        private bool IsTextAllowed(string existingText, string newText)
        {
            string text = existingText + newText;
            // Allows only digits with at most one decimal point; the empty string also matches.
            Regex regex = new Regex(@"^[0-9]*(?:\.[0-9]*)?$");
            return regex.IsMatch(text);
        }

        /// <summary>
        /// Setting Handled to true drops the typed characters, so the box can only hold text that
        /// passes IsTextAllowed.
        /// </summary>
        private void TxtCashBalance_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(txtCashBalance.Text, e.Text);
        }

        /// <summary>
        /// Space is blocked outright, and pasted text goes through the same append check as typed
        /// text.
        /// </summary>
        private void TxtCashBalance_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Disable space key
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }

            // Validate pasted text on "Ctrl + V"
            if ((e.Key == Key.V) && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                // A paste is blocked when the clipboard text appended to the current text fails
                // the pattern, for example pasting "1,5".
                var text = Clipboard.GetText();
                e.Handled = !IsTextAllowed(txtCashBalance.Text, text);
            }
        }

        /// <summary>
        /// Same input rules for the vouchers amount box as for the cash balance box.
        /// </summary>
        private void TxtTotalVouchersAmount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(txtTotalVouchersAmount.Text, e.Text);
        }

        private void TxtTotalVouchersAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Disable space key
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }

            // Validate pasted text on "Ctrl + V"
            if ((e.Key == Key.V) && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                var text = Clipboard.GetText();
                e.Handled = !IsTextAllowed(txtTotalVouchersAmount.Text, text);
            }
        }

        /// <summary>
        /// Asks for a currency-amount input scope and puts the caret after any bound value, so
        /// typed digits go at the end, where IsTextAllowed checks them.
        /// </summary>
        private void TxtTotalVouchersAmount_Loaded(object sender, RoutedEventArgs e)
        {
            var inputScope = new InputScope();
            inputScope.Names.Add(new InputScopeName(InputScopeNameValue.CurrencyAmount));
            txtTotalVouchersAmount.InputScope = inputScope;

            if (txtTotalVouchersAmount.Text.Length > 0)
            {
                txtTotalVouchersAmount.CaretIndex = txtTotalVouchersAmount.Text.Length;
            }
        }

        private void TxtCashBalance_Loaded(object sender, RoutedEventArgs e)
        {
            var inputScope = new InputScope();
            inputScope.Names.Add(new InputScopeName(InputScopeNameValue.CurrencyAmount));
            txtCashBalance.InputScope = inputScope;

            if (txtCashBalance.Text.Length > 0)
            {
                txtCashBalance.CaretIndex = txtCashBalance.Text.Length;
            }
        }

        /// <summary>
        /// Builds the totals for the cash register report and prints it on the configured register
        /// printer. Orders are split by payment method, per-ticket-type turnover and discount are
        /// worked out, and the counted cash is compared with the expected cash. Any exception is
        /// caught, so nothing prints and no message is shown.
        /// </summary>
        private void PrintCashRegister(IList<LocalOrder> localOrders, IList<OrganizerCancelledTicket> cancelledTickets)
        {
            try
            {
                // The totals use the stored entity from the last search, not the edited view
                // model.
                var transaction = _transactions.FirstOrDefault(ct => ct.Id == _cashierViewModel.SelectedCashierTransaction.Id);

                if (transaction == null)
                {
                    return;
                }

                // Orders whose payment method is POS are the ones counted as cash sales and used
                // in the expected cash amount.
                var cashPaidOrders = localOrders.Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.POS).ToList();
                var creditCardPaidOrders = localOrders.Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.CreditcardOnsite).ToList();
                var invoicePaidOrders = localOrders.Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.Invoice).ToList();
                var freeOrders = localOrders.Where(o => o.PaymentMethodId == (int)PaymentTypeEnum.Free).ToList();

                // The ticket type Ids from all tickets are collected; the types are fetched once,
                // and only when there is at least one Id.
                var ids = localOrders.SelectMany(o => o.LocalTickets)?.Select(lt => lt.TicketTypeId).ToList();
                IDictionary<int, TicketType> ticketTypes = new Dictionary<int, TicketType>();

                if (ids?.Count > 0)
                {
                    ticketTypes = _ticketTypeBusinessLogic.GetTicketTypesByIds(ids, true);
                }

                // Free-order tickets are counted in the ticket total but bring no amount.
                var totalFreeOrderTicketsCount = 0;
                if (freeOrders?.Count > 0)
                {
                    totalFreeOrderTicketsCount = freeOrders.SelectMany(lo => lo.LocalTickets).Count();
                }

                decimal totalAmountOfAllCashPaidTickets = 0;
                var totalTicketsOfAllCashPaidOrders = 0;
                decimal totalPayoutAmount = 0;

                if (cashPaidOrders?.Count > 0)
                {
                    // Each group's amount is the sum of its orders' IOrder.TotalAmount, and its
                    // ticket count is the number of tickets across those orders.
                    totalAmountOfAllCashPaidTickets = cashPaidOrders.Sum(o => ((IOrder)o).TotalAmount);

                    var tickets = cashPaidOrders.SelectMany(lo => lo.LocalTickets).ToList();

                    if (tickets?.Count > 0)
                    {
                        totalTicketsOfAllCashPaidOrders = tickets.Count;
                    }

                    // Payout is the sum of the negative PaidMoney values among cash orders, so it
                    // is zero or negative.
                    totalPayoutAmount = cashPaidOrders
                        .Where(o => o.PaidMoney < 0)
                        .Sum(o => o.PaidMoney.GetValueOrDefault());
                }

                decimal totalAmountOfAllCreditPaidTickets = 0;
                var totalTicketsOfAllCreditPaidOrders = 0;

                if (creditCardPaidOrders?.Count > 0)
                {
                    totalAmountOfAllCreditPaidTickets = creditCardPaidOrders.Sum(o => ((IOrder)o).TotalAmount);

                    var tickets = creditCardPaidOrders.SelectMany(lo => lo.LocalTickets).ToList();

                    if (tickets?.Count > 0)
                    {
                        totalTicketsOfAllCreditPaidOrders = tickets.Count;
                    }
                }

                decimal totalAmountOfAllInvoicePaidTickets = 0;
                var totalTicketsOfAllInvoicePaidOrders = 0;

                if (invoicePaidOrders?.Count > 0)
                {
                    totalAmountOfAllInvoicePaidTickets = invoicePaidOrders.Sum(o => ((IOrder)o).TotalAmount);

                    var tickets = invoicePaidOrders.SelectMany(lo => lo.LocalTickets).ToList();

                    if (tickets?.Count > 0)
                    {
                        totalTicketsOfAllInvoicePaidOrders = tickets.Count;
                    }
                }

                decimal totalAmountOfAllDetails = 0;
                decimal totalDiscountOfAllDetails = 0;
                var totalTicketsOfAllDetails = 0;
                // One detail row per ticket type, keyed by type Id: display name, ticket count,
                // amount including discount, and discount.
                var detail = new Dictionary<int, Tuple<string, int, decimal, decimal>>();

                decimal totalVoucherAmount = 0;

                if (localOrders != null
                    && localOrders.Count > 0)
                {
                    // The voucher total covers all orders, whatever their payment method, and is
                    // added into the printed total paid amount.
                    totalVoucherAmount = localOrders.Sum(lo => lo.VoucherAmount.GetValueOrDefault());

                    var allTicket = localOrders.SelectMany(lo => lo.LocalTickets).ToList();

                    if (allTicket?.Count > 0)
                    {
                        // A group's discount is its summed TicketTypePrice minus (OriginalPrice
                        // minus OriginalVat minus the included overhead with its VAT). Example:
                        // type prices 300, originals 280, VAT 20, no overhead gives 300 - 260 =
                        // 40.
                        var groupedTickets = allTicket.GroupBy(lt => lt.TicketTypeId).Select(g => new
                        {
                            TicketTypeId = g.Key,
                            TotalTicket = g.Count(),
                            TotalTicketsPrice =
                                g.Sum(lt => lt.Price.GetValueOrDefault()),
                            totalDiscount =
                                g.Sum(t => t.TicketTypePrice.GetValueOrDefault()) -
                                (g.Sum(t => t.OriginalPrice) - g.Sum(t => t.OriginalVat) -
                                 g.Sum(t => (t.OverheadCalculationStatus == (int)TicketCalculationStatusEnum.OverheadIncludedAndCalculated ?
                                      (t.OverheadAmount + t.OverheadVatAmount) : 0) ?? 0))
                        }).ToList();

                        foreach (var ticket in groupedTickets)
                        {
                            string ticketTypeName = "";
                            // Ticket types missing from the fetched dictionary get an empty name
                            // in their detail row.
                            if (ticketTypes.TryGetValue(ticket.TicketTypeId, out var ticketType))
                            {
                                var eventId = ticketType.EventId;
                                // The name reads as "eventId/name", using the info entry that
                                // MostRecentByLanguage picks for the selected language with
                                // English as the other language given. With no info entries it is
                                // just "12/".
                                ticketTypeName = $"{eventId}/" + (ticketType.TicketTypeInfos.Any() ?
                                                     CommonLanguageBusinessLogic.MostRecentByLanguage(
                                                         (LanguageEnum)_selectedLanguageId,
                                                         ticketType.TicketTypeInfos,
                                                         tti => tti.Id,
                                                         LanguageEnum.English,
                                                         true)
                                                     .Name : "");
                            }
                            // The row amount adds the discount back onto the paid price. For
                            // example, paid 260 with discount 40 gives 300, the amount before
                            // discount.
                            detail.Add(ticket.TicketTypeId, new Tuple<string, int, decimal, decimal>(ticketTypeName, ticket.TotalTicket, ticket.TotalTicketsPrice + ticket.totalDiscount, ticket.totalDiscount));
                        }

                        var actualTicketsAmount = allTicket.Sum(t => t.TicketTypePrice.GetValueOrDefault());

                        var originalAmount = allTicket.Sum(t => t.OriginalPrice) - allTicket.Sum(t => t.OriginalVat);
                        var overheadAmount = allTicket.Sum(t => (t.OverheadCalculationStatus == (int)TicketCalculationStatusEnum.OverheadIncludedAndCalculated ?
                                                  (t.OverheadAmount + t.OverheadVatAmount) : 0) ?? 0);

                        // The overall discount uses the same formula over all tickets at once.
                        totalDiscountOfAllDetails = actualTicketsAmount - (originalAmount - overheadAmount);

                        // Only the overall discount is clamped at zero; row discounts keep their
                        // sign.
                        totalDiscountOfAllDetails = totalDiscountOfAllDetails < 0 ? 0 : totalDiscountOfAllDetails;

                        // Turnover before discount is the sum of paid prices plus the clamped
                        // overall discount.
                        totalAmountOfAllDetails = allTicket.Sum(t => t.Price.GetValueOrDefault()) + totalDiscountOfAllDetails;
                        totalTicketsOfAllDetails = allTicket.Count;
                    }
                }

                decimal cancelledTicketsAmount = 0;

                var totalCancelledTicketsCount = 0;

                if (cancelledTickets != null
                    && cancelledTickets.Count > 0)
                {
                    // The cancelled amount sums each ticket's Price, and a cancelled entry without
                    // a ticket or price counts as zero.
                    cancelledTicketsAmount = cancelledTickets.Sum(ct => ct.Ticket?.Price ?? 0);
                    totalCancelledTicketsCount = cancelledTickets.Count;
                }

                // Expected cash is cash sales plus cash-in, minus cash-out, minus cancellations.
                // Sales of 500, cash-in 150, cash-out 100 and cancellations 20 give 530.
                var totalAmountOfAllTicketsIncludingCancelled =
                    totalAmountOfAllCashPaidTickets +
                    transaction.CashIn;

                var totalCashierOutBalance =
                    totalAmountOfAllTicketsIncludingCancelled -
                    transaction.CashOut.GetValueOrDefault() -
                    cancelledTicketsAmount;

                // Counted cash minus expected cash. A balance of 525 against the expected 530
                // prints as -5.00.
                var cashRegisterDifference = transaction.CashBalance.GetValueOrDefault() - totalCashierOutBalance;
                var totalCashierOut = transaction.CashOut.GetValueOrDefault();
                var cashierStatus = _resourceManager.GetString(((CashierTransactionStatusEnum)transaction.Status).ToString());
                // Sold minus counted vouchers, printed negated. Sold 80 and counted 70 give 10,
                // which prints as -10.00.
                var vouchersDifference = totalVoucherAmount - transaction.TotalVouchersAmount.GetValueOrDefault();

                // The "@" keys, passed with the template path to GetCashRegister, carry the values
                // the printed report shows. Amounts are formatted with two decimals and dates as
                // dd.MM.yyyy HH:mm.
                var cashRegister = new Hashtable
                {
                    { "@mainHeading", _resourceManager.GetString("CashRegister") },
                    { "@textGenerated", _resourceManager.GetString("Generated") },
                    { "@generatedDate", DateTime.Now.ToString("dd.MM.yyyy HH:mm") },
                    { "@textUsername", _resourceManager.GetString("UserName")},
                    { "@loggedInUserName", _loginUserName },
                    { "@textFrom", _resourceManager.GetString("From") },
                    { "@fromDate", _cashierViewModel.SelectedCashierTransaction.StartDate?.ToString("dd.MM.yyyy HH:mm") },
                    { "@textToDate", _resourceManager.GetString("To")},
                    { "@toDate", (_cashierViewModel.SelectedCashierTransaction.EndDate ?? DateTime.Now).ToString("dd.MM.yyyy HH:mm") },
                    { "@textStationId", _resourceManager.GetString("Station") },
                    { "@currentStationId", _stationId },
                    { "@textCash", _resourceManager.GetString("Cash") },
                    { "@totalAmountPaidByCash", totalAmountOfAllCashPaidTickets.ToString("F2") },
                    { "@totalTicketsPaidByCash", totalTicketsOfAllCashPaidOrders },
                    { "@textCreditcard", _resourceManager.GetString("CreditCard") },
                    { "@totalAmountPaidByCreditcard", totalAmountOfAllCreditPaidTickets.ToString("F2") },
                    { "@totalTicketsPaidByCreditcard", totalTicketsOfAllCreditPaidOrders },
                    { "@textInvoice", _resourceManager.GetString("Invoice") },
                    { "@totalAmountPaidByInvoice", totalAmountOfAllInvoicePaidTickets.ToString("F2") },
                    { "@totalTicketsPaidByInvoice", totalTicketsOfAllInvoicePaidOrders },
                    { "@textTotal", _resourceManager.GetString("Total") },
                    { "@totalPaidAmount", (totalAmountOfAllInvoicePaidTickets + totalAmountOfAllCreditPaidTickets + totalAmountOfAllCashPaidTickets + totalVoucherAmount).ToString("F2") },
                    { "@textTickets", _resourceManager.GetString("Tickets")},
                    { "@totalTicketsCount", totalTicketsOfAllInvoicePaidOrders + totalTicketsOfAllCreditPaidOrders + totalTicketsOfAllCashPaidOrders + totalFreeOrderTicketsCount },
                    { "@totalPaidOrderTicketsCount", totalTicketsOfAllInvoicePaidOrders + totalTicketsOfAllCreditPaidOrders + totalTicketsOfAllCashPaidOrders },
                    { "@textFreeBooking", _resourceManager.GetString("FreeBooking") },
                    { "@totalFreeOrders", freeOrders?.Count },
                    { "@totalTicketsOfFreeOrders", totalFreeOrderTicketsCount },
                    { "@textNumberOfOrders", _resourceManager.GetString("NumberOfOrders") },
                    { "@textCancelledTickets", _resourceManager.GetString("CancelledTickets") },
                    { "@cancelledTicketsCount", totalCancelledTicketsCount },
                    { "@cancelledTicketsAmount", cancelledTicketsAmount.ToString("F2") },
                    { "@textPaymentType", _resourceManager.GetString("PaymentType") },
                    { "@textEventAndTicketType", _resourceManager.GetString("EventAndTicketType") },
                    { "@textTurnover", _resourceManager.GetString("Turnover") },
                    { "@textAmount", _resourceManager.GetString("Amount") },
                    { "@totalAmountOfDetails", totalAmountOfAllDetails.ToString("F2") },
                    { "@textDiscount", _resourceManager.GetString("Discount") },
                    { "@totalDicountOfDetails", totalDiscountOfAllDetails.ToString("F2") },
                    { "@totalTicketsOfDetails", totalTicketsOfAllDetails },
                    { "@textVouchers", _resourceManager.GetString("Vouchers") },
                    { "@textRegisterCash", _resourceManager.GetString("CashRegisterText") },
                    { "@textSum", _resourceManager.GetString("Sum") },
                    { "@totalCashIn", transaction.CashIn.ToString("F2") },
                    { "@textSaleCash", _resourceManager.GetString("SaleCash") },
                    { "@totalCashOut", (totalCashierOut > 0 ? -1 * totalCashierOut : totalCashierOut).ToString("F2") },
                    { "@textCancellations", _resourceManager.GetString("Cancellations") },
                    { "@totalCancelledTicketsAmount", (cancelledTicketsAmount > 0 ? -1 * cancelledTicketsAmount : cancelledTicketsAmount).ToString("F2") },
                    { "@totalCashRegister", totalCashierOutBalance.ToString("F2") },
                    { "@textCountCash", _resourceManager.GetString("CashCount") },
                    { "@totalCashierBalance", transaction.CashBalance.GetValueOrDefault().ToString("F2") },
                    { "@textDifference", _resourceManager.GetString("Difference") },
                    { "@cashRegisterDiffernce", cashRegisterDifference.ToString("F2") },
                    { "@textInCash", _resourceManager.GetString("CashIn") },
                    { "@status", cashierStatus },
                    { "@textOutCash", _resourceManager.GetString("CashOut") },
                    { "@textName", _resourceManager.GetString("Name") },
                    { "@textStatus", _resourceManager.GetString("Status") },
                    { "@cashierName", transaction.Name ?? "" },
                    { "@textRegisteredVouchers", _resourceManager.GetString("RegisteredVouchers") },
                    { "@textCountingVouchers", _resourceManager.GetString("CountingVouchers") },
                    { "@totalCashierVouchers", transaction.TotalVouchersAmount.GetValueOrDefault().ToString("F2") },
                    { "@vouchersDifference", (-1 * vouchersDifference).ToString("F2") },
                    { "@textSequenceNumber", _resourceManager.GetString("SequenceNumber") },
                    { "@sequenceNumber", transaction.SequenceNumber },
                    { "@totalSoldVoucherAmount", totalVoucherAmount.ToString("F2") },
                    { "@textTotalPayout", _resourceManager.GetString("Payout") },
                    { "@totalPayout", totalPayoutAmount.ToString("F2") },
                    { "@defaultCurrency", _defaultCurrency }
                };

                // The printer was already checked in CashReceipt; checking again here means
                // nothing is sent when the setting is empty.
                var cashRegisterPrinter = _printerSettings?.CashRegisterPrinter;

                if (!string.IsNullOrEmpty(cashRegisterPrinter))
                {
                    // PrintDocument is called without ShowDialog, so the job goes straight to the
                    // named queue on the local print server and no dialog is shown.
                    var dialog = new PrintDialog
                    {
                        PageRangeSelection = PageRangeSelection.AllPages,
                        UserPageRangeEnabled = true,
                        PrintQueue = new PrintQueue(new PrintServer(), cashRegisterPrinter)
                    };

                    // The detail rows travel separately from the values table, for the
                    // per-ticket-type section.
                    var document = _printerBusinessLogic.GetCashRegister(@"Template/Cashier/CashRegisterTemplate.xaml", cashRegister, detail);
                    dialog.PrintDocument(document, "Printing cash Register");
                }
            }
            catch
            {
                // Ignored
            }
        }

        /// <summary>
        /// Prints the cash count slip: the stored shift's counted cash balance, vouchers, name,
        /// status and sequence number, plus signature labels. Errors are swallowed as in
        /// PrintCashRegister.
        /// </summary>
        private void PrintCashCount()
        {
            try
            {
                // As with the register report, nothing prints when the selected Id is not in the
                // last search result.
                var transaction = _transactions.FirstOrDefault(ct => ct.Id == _cashierViewModel.SelectedCashierTransaction.Id);

                if (transaction == null)
                {
                    return;
                }

                var cashierStatus = _resourceManager.GetString(((CashierTransactionStatusEnum)transaction.Status).ToString());

                var cashCount = new Hashtable
                {
                    { "@mainHeading", _resourceManager.GetString("CashCountHeading") },
                    { "@textGenerated", _resourceManager.GetString("Generated") },
                    { "@generatedDate", DateTime.Now.ToString("dd.MM.yyyy HH:mm") },
                    { "@textUsername", _resourceManager.GetString("UserName") },
                    { "@loggedInUserName", _loginUserName },
                    { "@textStationId", _resourceManager.GetString("Station") },
                    { "@currentStationId", _stationId },
                    { "@textVouchers", _resourceManager.GetString("Vouchers") },
                    { "@textResponsiblePersonSignature", _resourceManager.GetString("ResponsiblePersonSignature") },
                    { "@textCashierSignature", _resourceManager.GetString("CashierSignature") },
                    { "@textCashBalance", _resourceManager.GetString("CashBalance") },
                    { "@cashBalance", transaction.CashBalance.GetValueOrDefault().ToString("F2") },
                    { "@totalCashierVouchers", transaction.TotalVouchersAmount.GetValueOrDefault().ToString("F2") },
                    { "@textName", _resourceManager.GetString("Name") },
                    { "@textStatus", _resourceManager.GetString("Status") },
                    { "@status", cashierStatus },
                    { "@cashierName", transaction.Name ?? "" },
                    { "@textSequenceNumber", _resourceManager.GetString("SequenceNumber") },
                    { "@sequenceNumber", transaction.SequenceNumber },
                    { "@defaultCurrency", _defaultCurrency }
                };

                // Uses the same register printer as the cash register report; when none is set,
                // nothing is printed and no message is shown.
                var cashRegisterPrinter = _printerSettings?.CashRegisterPrinter;

                if (!string.IsNullOrEmpty(cashRegisterPrinter))
                {
                    var dialog = new PrintDialog
                    {
                        PageRangeSelection = PageRangeSelection.AllPages,
                        UserPageRangeEnabled = true,
                        PrintQueue = new PrintQueue(new PrintServer(), cashRegisterPrinter)
                    };

                    var document = _printerBusinessLogic.GetCashCount(@"Template/Cashier/CashCountTemplate.xaml", cashCount);
                    dialog.PrintDocument(document, "Printing cash count");
                }
            }
            catch
            {
                // Ignored
            }
        }

        /// <summary>
        /// The chosen option's value is written straight onto the selected shift, so picking
        /// "Select" sets cash-in to -1 until another option is chosen.
        /// </summary>
        private void CmbCashIn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = (CashInAndOutOptionViewModel)(sender as ComboBox)?.SelectedItem;

            if (viewModel == null)
            {
                return;
            }

            _cashierViewModel.SelectedCashierTransaction.CashIn = viewModel.Value;
        }

        /// <summary>
        /// Moves a CheckedIn shift to CountingCash. It updates the stored entity first, then the
        /// matching grid row, and reselects that row so the editor shows the new status; shifts in
        /// other statuses are left alone.
        /// </summary>
        private async void BtnMoveToCount_Click(object sender, RoutedEventArgs e)
        {
            if (_transactions == null)
            {
                return;
            }

            var transaction = _transactions.FirstOrDefault(ct => ct.Id == _cashierViewModel.SelectedCashierTransaction.Id);

            if (transaction == null)
            {
                return;
            }

            if (transaction.Status == (int)CashierTransactionStatusEnum.CheckedIn)
            {
                transaction.Status = (int)CashierTransactionStatusEnum.CountingCash;

                await _cashierTransactionBusinessLogic.UpdateCashierTransaction(transaction);

                // The grid row is updated in place instead of searching again, so the date filter
                // and other rows stay as they were.
                var cashierTransaction = _cashierViewModel.CashierTransactions.FirstOrDefault(ct => ct.Id == transaction.Id);

                if (cashierTransaction == null)
                {
                    return;
                }

                cashierTransaction.Status = (int)CashierTransactionStatusEnum.CountingCash;
                cashierTransaction.StatusText = _resourceManager.GetString(((CashierTransactionStatusEnum)transaction.Status).ToString());

                _cashierViewModel.SelectedCashierTransaction = cashierTransaction;
            }
        }

        /// <summary>
        /// Same as the cash-in combo box, but writes CashOut.
        /// </summary>
        private void CmbCashOut_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = (CashInAndOutOptionViewModel)(sender as ComboBox)?.SelectedItem;

            if (viewModel == null)
            {
                return;
            }

            _cashierViewModel.SelectedCashierTransaction.CashOut = viewModel.Value;
        }

        /// <summary>
        /// Validates, marks the shift Completed with the end time, saves it, then reselects the
        /// reloaded row and prints both the register report and the count slip.
        /// </summary>
        private async void BtnFinalize_OnClick(object sender, RoutedEventArgs e)
        {
            if (!ValidateViewModel())
            {
                return;
            }

            _cashierViewModel.SelectedCashierTransaction.Status = (int)CashierTransactionStatusEnum.Completed;
            _cashierViewModel.SelectedCashierTransaction.StatusText =
                _resourceManager.GetString(CashierTransactionStatusEnum.Completed.ToString());
            _cashierViewModel.SelectedCashierTransaction.EndDate = DateTime.Now;

            // The save reruns the search, so the old view model is no longer in
            // CashierTransactions and has to be found again by Id.
            await SaveTransaction();

            // The null-conditional covers a save that cleared the selection, as happens for a new
            // shift; then nothing is reselected or printed.
            var cashierTransaction = _cashierViewModel.CashierTransactions.FirstOrDefault(ct => ct.Id == _cashierViewModel.SelectedCashierTransaction?.Id);

            if (cashierTransaction == null)
            {
                return;
            }

            // Reselecting keeps the editor open on the reloaded row, and CashReceipt then reads
            // its stored start and end dates.
            _cashierViewModel.SelectedCashierTransaction = cashierTransaction;
            _cashierViewModel.ShowEditorWindow = true;
            dgCashierTransactions.SelectedItem = cashierTransaction;

            // The register report goes first, then the count slip, each with its own printer check
            // and error handling.
            CashReceipt();
            PrintCashCount();
        }

        /// <summary>
        /// Any grid selection opens the editor for that row; a cleared selection returns without
        /// changing the editor.
        /// </summary>
        private void DgCashierTransactions_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            var transaction = (CashierTransactionViewModel)dgCashierTransactions.SelectedItem;

            if (transaction == null)
            {
                return;
            }

            _cashierViewModel.SelectedCashierTransaction = transaction;
            _cashierViewModel.ShowEditorWindow = true;
        }
    }
}
