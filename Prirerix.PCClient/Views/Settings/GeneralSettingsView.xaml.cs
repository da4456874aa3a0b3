/*
 * Code-behind for a settings page that shows the active organizer, the logged-in user, the station
 * id, the sync flag and the language, and writes user changes back through the injected
 * business-logic services. The constructor fills the language list and sets the view model as
 * DataContext. BindGeneralSettings must then load the per-user settings record and its JSON
 * payload, because the language handler compares against and saves into that state. A language
 * change saves the payload, switches the thread and translation cultures, and asks the main window
 * to reselect its settings menu.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using System.Text.Json;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Extensions.GeneralSettings;
using Prirerix.PCClient.ViewModels.Settings.GeneralSettings;
using Prirerix.PCClient.Resources;
using System.Globalization;
using System.Threading;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.PCClient.Views.Settings;

public partial class GeneralSettingsView : UserControl
{
    private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
    private readonly IOrganizerBusinessLogic _organizerBusinessLogic;
    private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;

    private readonly GeneralSettingsViewModel _generalSettingsViewModel;

    /// <summary>
    /// Per-user settings record kept between binding and saving; its SettingsText carries
    /// _pcClientSettings as JSON.
    /// </summary>
    private LoginUserPCClientSettings _loginUserPCClientSetting;
    private PCClientSettings _pcClientSettings;

    public GeneralSettingsView(IUserSettingBusinessLogic userSettingBusinessLogic,
        IOrganizerBusinessLogic organizerBusinessLogic,
        ILoginUserPCClientSettingsBusinessLogic loginUserPCClientSettingsBusinessLogic)
    {
        InitializeComponent();
        _userSettingBusinessLogic = userSettingBusinessLogic;
        _organizerBusinessLogic = organizerBusinessLogic;
        _loginUserPCClientSettingsBusinessLogic = loginUserPCClientSettingsBusinessLogic;
        _generalSettingsViewModel = new GeneralSettingsViewModel();

        // Languages is filled before DataContext is assigned, so bindings see the full list when
        // they first resolve.
        SetLanguages();

        DataContext = _generalSettingsViewModel;
    }
    public void BindGeneralSettings()
    {
        var activeOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
        var organizer = _organizerBusinessLogic.GetOrganizerById(activeOrganizerId);

        var loggedInUserId = _userSettingBusinessLogic.GetLoggedInUserId();
        // A null record and an empty SettingsText both yield default PCClientSettings. Only the
        // null case builds a new record, and its Id stays unset so the first save inserts it.
        _loginUserPCClientSetting = _loginUserPCClientSettingsBusinessLogic.GetLoginUserPCClientSettingsByLoginUserId(loggedInUserId);
    
        if(_loginUserPCClientSetting != null)
            _pcClientSettings = !string.IsNullOrEmpty(_loginUserPCClientSetting.SettingsText) ? JsonSerializer.Deserialize<PCClientSettings>(_loginUserPCClientSetting.SettingsText) : new PCClientSettings();
        else
        {
            _loginUserPCClientSetting = new LoginUserPCClientSettings
            {
                LoginUserId = loggedInUserId,
            };
            _pcClientSettings = new PCClientSettings();
        }
        _generalSettingsViewModel.MapLoginUserPCClientSetting(_pcClientSettings);

        _generalSettingsViewModel.ActiveOrganizer = organizer?.Username;
        // When no organizer is found, the name becomes null and the id falls back to 0.
        _generalSettingsViewModel.ActiveOrganizerId =  organizer?.Id ?? 0;
        _generalSettingsViewModel.LoggedInUser = _userSettingBusinessLogic.GetLoggedInUserName();
        _generalSettingsViewModel.StationId = _userSettingBusinessLogic.GetStationId();
        // A null stored flag is shown as unchecked.
        _generalSettingsViewModel.HasTobeSyncOrders = _userSettingBusinessLogic.GetHasToBeSynchronizedOrders() ?? false;
    }
    private void BtnSignOut_Click(object sender, RoutedEventArgs e)
    {
        // GetService returns null if LoginWindow isn't registered, and the null-conditional calls
        // then do nothing. The main window is hidden rather than closed, then its terminal is
        // disconnected.
        var loginWindow = ((App)Application.Current).ServiceProvider.GetService<LoginWindow>();
        loginWindow?.BindLastLoggedUserDetails();
        loginWindow?.Show();

        var mainWindow = (PCClientWindow)Application.Current.MainWindow;
        mainWindow?.Hide();
        mainWindow?.DisconnectTerminal();
    }
    private void BtnOrganizerSwitch_Click(object sender, RoutedEventArgs e)
    {
        var mainWindow = (PCClientWindow)Application.Current.MainWindow;
        if (mainWindow != null)
        {
            mainWindow.SelectedMenu = "GeneralSettings";
            mainWindow.ShowOrganizerSelection(true);
        }
    }
    private void SetLanguages()
    {
        _generalSettingsViewModel.Languages = [];
        foreach (var item in Enum.GetValues(typeof(Prirerix.Common.Enumerations.LanguageEnum)))
        {
            // Unknown is skipped, so the list holds every other enum value in declaration order.
            if ((Prirerix.Common.Enumerations.LanguageEnum)item == Prirerix.Common.Enumerations.LanguageEnum.Unknown) continue;
            var languageViewModel = new LanguageViewModel((Prirerix.Common.Enumerations.LanguageEnum)item);
            _generalSettingsViewModel.Languages.Add(languageViewModel);
        }
    }
    private void CmbLanguages_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var languageViewModel = (LanguageViewModel)cmbLanguages.SelectedItem;

        // Ignores a cleared selection and reselecting the stored language, so neither saves or
        // switches culture. This relies on BindGeneralSettings having set _pcClientSettings.
        if (languageViewModel is null || _pcClientSettings.LanguageId == languageViewModel.Id) return;

        // The id goes to both the user-setting store and the JSON payload, and the payload is
        // saved before the culture switch.
        _userSettingBusinessLogic.SetSelectedLanguageId(languageViewModel.Id);
        _pcClientSettings.LanguageId = languageViewModel.Id;
        SaveLoginUserPCClientSettings();

        var culture = new CultureInfo(((Prirerix.Common.Enumerations.LanguageEnum)languageViewModel.Id).ToTwoLettersIsoCodeLanguage());
        // The decimal separator is forced to a dot for every language, so 1.5 prints as "1.5" even
        // where the culture would write "1,5".
        culture.NumberFormat.NumberDecimalSeparator = ".";
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;

        // Updating TranslationSource lets bound localized strings refresh under the new culture.
        TranslationSource.Instance.CurrentCulture = culture;

        var mainWindow = (PCClientWindow)Application.Current.MainWindow;
        mainWindow?.SelectSettingsMenu();
    }
    private void SaveLoginUserPCClientSettings()
    {
        _loginUserPCClientSetting.SettingsText = JsonSerializer.Serialize(_pcClientSettings);

        // An Id above 0 marks a stored record to update; a record built in BindGeneralSettings has
        // no Id yet and is inserted.
        if (_loginUserPCClientSetting.Id > 0)
            _loginUserPCClientSettingsBusinessLogic.UpdateLoginUserPCClientSettings(_loginUserPCClientSetting);
        else
            _loginUserPCClientSettingsBusinessLogic.InsertLoginUserPCClientSettings(_loginUserPCClientSetting);
    }

    private void BtnOrganizerCockpit_Click(object sender, RoutedEventArgs e)
    {
        // Shell execute hands the address to the default browser. The path uses the active
        // language's two-letter code, and the query carries ActiveOrganizerId, which is 0 when no
        // organizer was found.
        new Process
        {
            StartInfo = new ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = $"https://cockpit.organizer-portal.example/{((Prirerix.Common.Enumerations.LanguageEnum)_generalSettingsViewModel.ActiveLanguageId).ToTwoLettersIsoCodeLanguage()}" +
                           $"/Dashboard?organizerId={_generalSettingsViewModel.ActiveOrganizerId}"
            }
        }.Start();
    }

    private void BtnStationIdSave_Click(object sender, RoutedEventArgs e)
    {
        // Station id and sync flag are written straight to user settings, not into the JSON
        // payload.
        _userSettingBusinessLogic.SetStationId(_generalSettingsViewModel.StationId);
    }

    private void ChbHasTobeSyncOrders_Click(object sender, RoutedEventArgs e)
    {
        _userSettingBusinessLogic.SetHasToBeSynchronizedOrders(_generalSettingsViewModel.HasTobeSyncOrders);
    }
}
