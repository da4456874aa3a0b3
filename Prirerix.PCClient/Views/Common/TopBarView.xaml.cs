/*
 * Shows a top bar with the selected event, the API connection state and the synchronization state,
 * all bound through a view model that becomes the DataContext. The constructor builds the view
 * model from the stored event and ticket type selections and fills the status fields once. It then
 * starts a repeating timer that refreshes them every five seconds. The hosting window is looked up
 * on load and asked for its sync state; until then, synchronization shows as not running.
 */
using System.Windows;
using System.Windows.Controls;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.TopBar;
using Prirerix.PCClient.ViewModels.TopBar;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Prirerix.PCClient.Views.Common;

public partial class TopBarView : UserControl
{
    private readonly VellaTro _vellaTro;
    private TopBarViewModel _topBarViewModel;
    private Timer _checkConnectionTimer;
    private PCClientWindow _pcClientWindow;
    private readonly IEventBusinessLogic _eventBusinessLogic;
    private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
    private readonly System.Resources.ResourceManager _resourceManager = new(typeof(TopBar));

    public TopBarView(VellaTro vellaTro, IUserSettingBusinessLogic userSettingBusinessLogic, IEventBusinessLogic eventBusinessLogic)
    {
        InitializeComponent();
        _vellaTro = vellaTro;
        _userSettingBusinessLogic = userSettingBusinessLogic;
        _eventBusinessLogic = eventBusinessLogic;
        TopBarViewBinding();
        // Must follow TopBarViewBinding, which creates the view model this writes to; calling it
        // here fills the statuses before the first tick.
        HandleTimer();
        SetCheckConnectionTimer();
        _checkConnectionTimer.Start();
    }

    public void TopBarViewBinding()
    {
        _topBarViewModel = new TopBarViewModel
        {
            InternetConnectionStatus = "Online", InternetConnectionStatusColor = "#0F0"
        };

        var selectedEventIds = _userSettingBusinessLogic.GetSelectedEventIds();
        var selectedTicketTypeIds = _userSettingBusinessLogic.GetSelectedTicketTypeIds();
        var language = LanguageEnum.German;
        
        // More than one event, or one event plus any ticket types, gives the generic label. One
        // event with a null ticket type list matches neither this branch nor the next, so it falls
        // through to "NoEventSelected".
        if (selectedEventIds?.Count > 1 || selectedEventIds?.Count == 1 && selectedTicketTypeIds?.Count > 0)
        {
            _topBarViewModel.EventName = _resourceManager.GetString("EventsSelected");
        }
        else if (selectedEventIds?.Count == 1 && selectedTicketTypeIds?.Count == 0)
        {
            // If no event or no event infos come back, EventName stays unset.
            var selectedEvent = _eventBusinessLogic.GetEvents(null, selectedEventIds.ToList(), null, null, null, true, false, true, false)?.Values?.FirstOrDefault();
            
            if (selectedEvent != null && selectedEvent.EventInfos.Any())
            {
                // Falls back to English when the event has no default language.
                var defaultLanguageId = (LanguageEnum)(selectedEvent.DefaultLanguageId.HasValue ? selectedEvent.DefaultLanguageId.Value : (int)LanguageEnum.English);
                 // Joins the chosen info's name, two spaces and the start in 24-hour
                 // day.month.year form, passing German and the event's default language to the
                 // selection.
                 _topBarViewModel.EventName = CommonLanguageBusinessLogic.MostRecentByLanguage(language, selectedEvent.EventInfos, ei => ei.Id, defaultLanguageId).Name + "  " + selectedEvent.Start.ToString("dd.MM.yyyy HH:mm");
            }
                
        }
        else
        {
            _topBarViewModel.EventName = _resourceManager.GetString("NoEventSelected");
        }
        
        // Assigned last, so bindings first see a fully filled model.
        DataContext = _topBarViewModel;
    }
    
    private void SetCheckConnectionTimer()
    {
        // The interval is in milliseconds, and AutoReset makes the timer fire every 5 s rather
        // than once.
        _checkConnectionTimer = new Timer(5000);
        _checkConnectionTimer.Elapsed += (_, _) => { HandleTimer(); };
        _checkConnectionTimer.AutoReset = true;
        _checkConnectionTimer.Enabled = true;
    }

    private void HandleTimer()
    {
        var connectionStatus = _vellaTro.HasConnectionToApi;
        _topBarViewModel.InternetConnectionStatus =
            connectionStatus ? _resourceManager.GetString("Online") : _resourceManager.GetString("Offline");
        _topBarViewModel.InternetConnectionStatusColor = connectionStatus
            ? "#0F0"
            : "#F00";

        // Null before Loaded runs, or when the host is not a PCClientWindow.
        if (_pcClientWindow != null)
        {
            var pcClientIsSynchronizing = _pcClientWindow.IsSynchronizing();
            _topBarViewModel.SynchronizingStatus =
                pcClientIsSynchronizing
                    ? _resourceManager.GetString("Synchronizing")!
                    : _resourceManager.GetString("NotSynchronizing");
            _topBarViewModel.SynchronizingStatusColor = pcClientIsSynchronizing
                ? "#0F0"
                : "#F00";
        }
        else
        {
            _topBarViewModel.SynchronizingStatus = _resourceManager.GetString("NotSynchronizing");
            _topBarViewModel.SynchronizingStatusColor = "#F00";
        }
    }

    private void BtnEventSelect_Click(object sender, RoutedEventArgs e)
    {
        // Inside any other window type the click does nothing.
        if (Window.GetWindow(this) is PCClientWindow pcClientWindow)
        {
            pcClientWindow.ShowEventSelection();
        }
    }

    private void TopBarView_OnLoaded(object sender, RoutedEventArgs e)
    {
        // The as-cast yields null for other window types, which keeps the sync status at not
        // synchronizing.
        _pcClientWindow = Window.GetWindow(this) as PCClientWindow;
    }
}
