/*
 * Lets the logged-in user view and change their own workflow options and cash register defaults.
 * BindWorkFlowSettings loads the user's stored settings row, parses its JSON text into a
 * PCClientSettings object, and fills the view model that serves as the DataContext. Each option
 * button writes its CommandParameter into one property of that object.
 * SaveLoginUserPCClientSettings then serializes the whole object back, inserts or updates the row,
 * and maps it into the view model again. Cash register values are kept apart through the user
 * setting logic and are only written when the save button finds they differ from the last saved
 * copies. BindWorkFlowSettings must run before any handler, because the handlers dereference both
 * settings fields with the null-forgiving operator.
 */
using System;
using System.Resources;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.Settings.WorkFlowSettings;
using Prirerix.PCClient.ViewModels.Extensions.WorkFlowSettings;
using Prirerix.PCClient.ViewModels.Settings.WorkFlowSettings;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.Settings;

/// <summary>
///     Interaction logic for WorkFlowSettingsView.xaml
/// </summary>
public partial class WorkFlowSettingsView : UserControl
{
    private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
    private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;
    private readonly WorkFlowSettingsViewModel _workFlowSettingsViewModel;
    private readonly MsgBox _msgBox;
    /// <summary>
    /// Looks up localized message texts by key from the WorkFlowSettings resources; these are the
    /// texts shown in the cash register save dialogs.
    /// </summary>
    private readonly ResourceManager _resourceManager = new(typeof(WorkFlowSettings));
    /// <summary>
    /// Stored settings row for the user. Its SettingsText holds the JSON form of _pcClientSettings,
    /// and its Id decides between insert and update when saving.
    /// </summary>
    private LoginUserPCClientSettings? _loginUserPCClientSettings;
    /// <summary>
    /// Working copy of the options, which the click handlers change in place. It is serialized in
    /// full on every save, so changing one option also rewrites all the others.
    /// </summary>
    private PCClientSettings? _pcClientSettings;

    public WorkFlowSettingsView(IUserSettingBusinessLogic userSettingBusinessLogic,
        ILoginUserPCClientSettingsBusinessLogic loginUserPCClientSettingsBusinessLogic)
    {
        // The view model is created and set as DataContext here, but it stays unfilled until
        // BindWorkFlowSettings is called.
        InitializeComponent();

        _msgBox = MsgBox.Instance;
        _userSettingBusinessLogic = userSettingBusinessLogic;
        _loginUserPCClientSettingsBusinessLogic = loginUserPCClientSettingsBusinessLogic;
        _workFlowSettingsViewModel = new WorkFlowSettingsViewModel();
        DataContext = _workFlowSettingsViewModel;
    }

    public void BindWorkFlowSettings()
    {
        var loggedInUserId = _userSettingBusinessLogic.GetLoggedInUserId();
        _loginUserPCClientSettings =
            _loginUserPCClientSettingsBusinessLogic.GetLoginUserPCClientSettingsByLoginUserId(loggedInUserId);

        // With no stored row, a new one is prepared in memory only, carrying the user's id, and
        // nothing is written until the first option changes. An empty SettingsText likewise falls
        // back to default settings.
        if (_loginUserPCClientSettings != null)
            _pcClientSettings = !string.IsNullOrEmpty(_loginUserPCClientSettings.SettingsText)
                ? JsonSerializer.Deserialize<PCClientSettings>(_loginUserPCClientSettings.SettingsText)
                : new PCClientSettings();
        else
        {
            _loginUserPCClientSettings = new LoginUserPCClientSettings
            {
                LoginUserId = loggedInUserId
            };

            _pcClientSettings = new PCClientSettings();
        }

        // Cash register values go into both the edited and the Saved properties, so the Saved pair
        // is the baseline that BtnCashRegisterSettingsSave_Click compares against.
        var nextCashRegisterNumber = _userSettingBusinessLogic.GetNextCashRegisterBillNumber();

        var defaultCashIn = _userSettingBusinessLogic.GetDefaultCashIn();
        _workFlowSettingsViewModel.MapLoginUserPCClientSetting(_pcClientSettings);
        _workFlowSettingsViewModel.DefaultCashIn = defaultCashIn;
        _workFlowSettingsViewModel.SavedDefaultCashIn = defaultCashIn;
        _workFlowSettingsViewModel.NextCashRegisterBillNumber = nextCashRegisterNumber;
        _workFlowSettingsViewModel.SavedNextCashRegisterBillNumber = nextCashRegisterNumber;
    }

    /// <summary>
    /// Every option handler follows this pattern: the button's CommandParameter is converted to an
    /// int, and only a value defined in PcClientWorkFlowEnum is stored and saved. Any other number
    /// is ignored with no message. A null parameter converts to 0, while a non-numeric string makes
    /// Convert.ToInt32 throw.
    /// </summary>
    private void BtnTicketBookingMarkAsEntered_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.TicketBookingMarkAsEntered = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnTicketBookingPrintReceipt_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.TicketBookingPrintReceipt = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnTicketBookingPrintTicket_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.TicketBookingPrintTicket = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnTicketBookingPrintBadge_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.TicketBookingPrintBadge = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnTicketBookingConfirmationEmail_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.TicketBookingConfirmationEmail = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    /// <summary>
    /// Same pattern as the ticket booking handlers, applied to the guest list options.
    /// </summary>
    private void BtnGuestListMarkAsEntered_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.GuestListMarkAsEntered = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnGuestListPrintReceipt_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.GuestListPrintReceipt = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnGuestListPrintTicket_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.GuestListPrintTicket = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnGuestListPrintBadge_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.GuestListPrintBadge = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    /// <summary>
    /// Same pattern again for the scan list options.
    /// </summary>
    private void BtnScanListMarkAsEntered_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.ScanListMarkAsEntered = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnScanListPrintReceipt_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.ScanListPrintReceipt = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnScanListPrintTicket_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.ScanListPrintTicket = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnScanListPrintBadge_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.ScanListPrintBadge = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    /// <summary>
    /// Serializes the complete working copy into the row's SettingsText. An Id above zero means the
    /// row already exists and is updated; zero or below means it is inserted.
    /// </summary>
    private void SaveLoginUserPCClientSettings()
    {
        _loginUserPCClientSettings!.SettingsText = JsonSerializer.Serialize(_pcClientSettings);

        if (_loginUserPCClientSettings.Id > 0)
            _loginUserPCClientSettingsBusinessLogic.UpdateLoginUserPCClientSettings(_loginUserPCClientSettings);
        else
            _loginUserPCClientSettingsBusinessLogic.InsertLoginUserPCClientSettings(_loginUserPCClientSettings);

        // Mapping again after the write makes the view show the option value just stored.
        _workFlowSettingsViewModel.MapLoginUserPCClientSetting(_pcClientSettings!);
    }

    /// <summary>
    /// The PDF ticket options for ticket booking and guest list use the same check-then-save
    /// pattern as the other buttons.
    /// </summary>
    private void BtnTicketBookingPrintTicketPdf_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.TicketBookingPrintTicketPdf = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    private void BtnGuestListPrintTicketPdf_Click(object sender, RoutedEventArgs e)
    {
        var parameter = Convert.ToInt32(((Button)sender).CommandParameter);

        if (Enum.IsDefined(typeof(PcClientWorkFlowEnum), parameter))
        {
            _pcClientSettings!.GuestListPrintTicketPdf = parameter;
            SaveLoginUserPCClientSettings();
        }
    }

    /// <summary>
    /// The new checkbox state is read from the view model, not from the sender, so this relies on
    /// the binding having updated EnforceCashierCheckIn before the Click handler runs.
    /// </summary>
    private void ChbEnforceCashierCheckIn_Click(object sender, RoutedEventArgs e)
    {
        _pcClientSettings!.EnforceCashierCheckIn = _workFlowSettingsViewModel.EnforceCashierCheckIn;
        SaveLoginUserPCClientSettings();
    }

    /// <summary>
    /// Compares the edited cash values against the baselines set by BindWorkFlowSettings or by the
    /// previous save. If neither changed, nothing is written and no message appears.
    /// </summary>
    private void BtnCashRegisterSettingsSave_Click(object sender, RoutedEventArgs e)
    {
        var checkValuesChanged =
            _workFlowSettingsViewModel.SavedDefaultCashIn != _workFlowSettingsViewModel.DefaultCashIn;

        var checkBillNumbersChanged =
            _workFlowSettingsViewModel.NextCashRegisterBillNumber !=
            _workFlowSettingsViewModel.SavedNextCashRegisterBillNumber;

        if (checkValuesChanged || checkBillNumbersChanged)
        {
            if (checkBillNumbersChanged)
            {
                // A lower bill number is refused, and the method returns before anything is
                // written, including a changed default cash-in. For example, with 100 saved,
                // entering 90 shows the message, while entering 120 stores 120; an equal number
                // counts as unchanged.
                if (_workFlowSettingsViewModel.NextCashRegisterBillNumber <
                    _workFlowSettingsViewModel.SavedNextCashRegisterBillNumber)
                {
                    _msgBox.ShowDialog(_resourceManager.GetString("NextCahsRegisterBillNumberShouldBeGreater")!);
                    return;
                }

                _userSettingBusinessLogic.SetNextCashRegisterBillNumber(_workFlowSettingsViewModel
                    .NextCashRegisterBillNumber);
            }

            // A cleared or non-positive cash float is never written, yet the assignment below still
            // records it as saved, so the box keeps showing it until the view is bound again.
            if (_workFlowSettingsViewModel.DefaultCashIn is > 0)
                if (_workFlowSettingsViewModel.SavedDefaultCashIn !=
                    _workFlowSettingsViewModel.DefaultCashIn)
                    _userSettingBusinessLogic.SetDefaultCashBalance(
                        (decimal)_workFlowSettingsViewModel.DefaultCashIn);

            // The baselines move to the current values, so the next click only writes what changes
            // after this save.
            _workFlowSettingsViewModel.SavedDefaultCashIn = _workFlowSettingsViewModel.DefaultCashIn;
            _workFlowSettingsViewModel.SavedNextCashRegisterBillNumber =
                _workFlowSettingsViewModel.NextCashRegisterBillNumber;

            _msgBox.ShowDialog(_resourceManager.GetString("CashRegisterSettingsSaved")!);
        }
    }
}
