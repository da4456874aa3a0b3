/*
 * Hosts the settings screen of a WPF client: menu buttons pick one of several injected child
 * settings views, which is shown in a content host and told to rebind its data. A second grid
 * holds the badge field editor and swaps visibility with the main settings grid. The printer
 * settings view opens that editor by raising an event carrying a badge id, and the badge view
 * raises its own event to return, which reopens printer settings.
 */
using System;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;

namespace Prirerix.PCClient.Views.Settings;

public partial class SettingsView : System.Windows.Controls.UserControl
{
    /// <summary>
    /// Read once per instance from the application config and shown in the version text block;
    /// AppSettings.Get returns null when the key is absent, leaving the text empty.
    /// </summary>
    private readonly string _pcClientVersionNumber = ConfigurationManager.AppSettings.Get("PCClientVersion");

    /// <summary>
    /// The same child instances are reused on every menu switch, so each view keeps its own state
    /// between visits and is only refreshed through its Bind call.
    /// </summary>
    private readonly GeneralSettingsView _generalSettingsView;
    private readonly TicketSalesSettingsView _ticketSalesSettingsView;
    private readonly WorkFlowSettingsView _workFlowSettingsView;
    private readonly PrinterSettingsView _printerSettingsView;
    private readonly BadgeSettingsView _badgeSettingsView;

    public SettingsView(ILocalOrderBusinessLogic localOrderBusinessLogic,
        IUserSettingBusinessLogic userSettingBusinessLogic,
        GeneralSettingsView generalSettingsView,
        TicketSalesSettingsView ticketSalesSettingsView,
        WorkFlowSettingsView workFlowSettingsView,
        PrinterSettingsView printerSettingsView,
        BadgeSettingsView badgeSettingsView)
    {
        // Must run before any named element such as ccBadgeFieldEdit or txbPCClientVersion is
        // touched, as those fields are only assigned by it.
        InitializeComponent();

        _generalSettingsView = generalSettingsView;
        _ticketSalesSettingsView = ticketSalesSettingsView;
        _workFlowSettingsView = workFlowSettingsView;
        _printerSettingsView = printerSettingsView;
        _badgeSettingsView = badgeSettingsView;

        // These two subscriptions link the printer and badge views through this control; neither
        // child references the other directly.
        _printerSettingsView.BadgeFieldEditClick += PrinterSettingsView_BadgeFieldEditClick;

        _badgeSettingsView.BackToPrinterSettingsClick += BadgeFieldEditView_BackToPrinterSettingsClick;
        
        // The badge view is placed in its host once here; afterwards only the visibility of the
        // two grids changes.
        ccBadgeFieldEdit.Content = _badgeSettingsView;

        txbPCClientVersion.Text = _pcClientVersionNumber;
    }
    
    private void PrinterSettingsView_BadgeFieldEditClick(object? sender, SingleParameterEventArgs e)
    {
        // Without this guard an event with no arguments would make Args[0] throw; the cast below
        // still throws unless the first argument is a boxed int.
        if (e.Args.Length == 0)
        {
            return;
        }

        ShowBadgeEditView((int)e.Args[0]);
    }

    private void BadgeFieldEditView_BackToPrinterSettingsClick(object? sender, EventArgs e)
    {
        HideBadgeEditView();

        // Going through the menu handler both highlights the printer entry and calls
        // BindPrinterSettings again.
        SettingsMenuClick("PrinterSettings");
    }

    /// <summary>
    /// Loaded can fire again whenever the control is re-added to the visual tree, so each time it
    /// closes the badge editor and starts on general settings.
    /// </summary>
    private void SettingsView_Loaded(object sender, RoutedEventArgs e)
    {
        gdBadgeFieldEdit.Visibility = Visibility.Collapsed;
        gdSettingsMain.Visibility = Visibility.Visible;
        
        SettingsMenuClick("GeneralSettings");
    }

    private void BtnGeneralSettings_Click(object sender, RoutedEventArgs e)
    {
        SettingsMenuClick("GeneralSettings");
    }
    
    private void BtnTicketSalesSettings_OnClick(object sender, RoutedEventArgs e)
    {
        SettingsMenuClick("TicketSalesSettings");
    }

    private void BtnWorkflowSettings_OnClick(object sender, RoutedEventArgs e)
    {
        SettingsMenuClick("WorkflowSettings");
    }
    
    private void BtnPrinterSettings_OnClick(object sender, RoutedEventArgs e)
    {
        SettingsMenuClick("PrinterSettings");
    }

    private void BtnPrintFieldSettings_OnClick(object sender, RoutedEventArgs e)
    {
        SettingsMenuClick("PrintFieldSettings");
    }
    
    /// <summary>
    /// Maps a menu key to its highlight border and child view; an unknown key leaves all borders
    /// cleared and the current content unchanged.
    /// </summary>
    private void SettingsMenuClick(string selectedSettings)
    {
        // Clearing all five first keeps exactly one entry highlighted for every known key.
        brGeneralSettings.Background = Brushes.Transparent;
        brPrintFieldSettings.Background = Brushes.Transparent;
        brPrinterSettings.Background = Brushes.Transparent;
        brTicketSalesSettings.Background = Brushes.Transparent;
        brWorkflowSettings.Background = Brushes.Transparent;
        
        switch (selectedSettings)
        {
            case "GeneralSettings":
                // FindResource throws if the BrightGreyColor key is missing from application
                // resources.
                brGeneralSettings.Background = (SolidColorBrush)Application.Current.FindResource("BrightGreyColor");
                _generalSettingsView.BindGeneralSettings();
                ccSettings.Content = _generalSettingsView;
                break;
            case "PrintFieldSettings":
                brPrintFieldSettings.Background = (SolidColorBrush)Application.Current.FindResource("BrightGreyColor");
                // This menu entry has no view, so the content area is emptied.
                ccSettings.Content = null;
                break;
            case "PrinterSettings":
                brPrinterSettings.Background = (SolidColorBrush)Application.Current.FindResource("BrightGreyColor");
                ccSettings.Content = _printerSettingsView;
                _printerSettingsView.BindPrinterSettings();
                break;
            case "TicketSalesSettings":
                brTicketSalesSettings.Background = (SolidColorBrush)Application.Current.FindResource("BrightGreyColor");
                ccSettings.Content = _ticketSalesSettingsView;
                _ticketSalesSettingsView.BindTicketSalesSettings();
                break;
            case "WorkflowSettings":
                brWorkflowSettings.Background = (SolidColorBrush)Application.Current.FindResource("BrightGreyColor");
                ccSettings.Content = _workFlowSettingsView;
                _workFlowSettingsView.BindWorkFlowSettings();
                break;
        }
    }

    private void ShowBadgeEditView(int badgeId)
    {
        gdBadgeFieldEdit.Visibility = Visibility.Visible;
        gdSettingsMain.Visibility = Visibility.Collapsed;
        
        // The id comes straight from the printer view's event argument.
        _badgeSettingsView.BindBadgeSettings(badgeId);
    }

    private void HideBadgeEditView()
    {
        // Only swaps visibility; the caller decides which settings page to show next.
        gdBadgeFieldEdit.Visibility = Visibility.Collapsed;
        gdSettingsMain.Visibility = Visibility.Visible;
    }
}
