/*
 * Code-behind for a WPF view where an operator picks which events, or which ticket types within
 * events, this point of sale works with. GetEvents rebuilds two view-model lists from the stored
 * user settings and from a search of upcoming events: ActiveEvents holds the current selection,
 * and InactiveEvents holds events that can still be chosen. _allEvents keeps one master view model
 * per loaded event. The click handlers move copies of these between the two lists and keep
 * _selectedEventIds and _selectedTicketTypeIds in step. Nothing is stored until Select writes both
 * sets to user settings, while Cancel and Search reload from settings and drop unsaved moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using Prirerix.Common.Model.Interfaces.Extensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.EventSelection;
using Prirerix.PCClient.ViewModels.EventSelection;
using Prirerix.PCClient.ViewModels.Extensions.EventSelection;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.EventSelection;

public partial class EventSelectionView
{
    /// <summary>
    /// Master view model per event id, replaced on every GetEvents call. The move handlers index it
    /// by the id of a shown row, so GetEvents (run on Loaded) must have filled it first.
    /// </summary>
    private IDictionary<int, EventViewModel> _allEvents = null!;
    private readonly EventSelectionViewModel _eventSelectionViewModel;
    /// <summary>
    /// Ids of events selected as a whole. An event selected only in part is kept out of this set,
    /// and its chosen types go into _selectedTicketTypeIds instead.
    /// </summary>
    private HashSet<int> _selectedEventIds;
    private HashSet<int> _selectedTicketTypeIds;
    private readonly IEventBusinessLogic _eventBusinessLogic;
    private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
    private readonly IPointOfSaleBusinessLogic _pointOfSaleBusinessLogic;
    private readonly IEventByPointOfSaleBusinessLogic _eventByPointOfSaleBusinessLogic;
    private readonly ITicketTypeByPointOfSaleBusinessLogic _ticketTypeByPointOfSaleBusinessLogic;
    /// <summary>
    /// Looks up localized strings for this view, such as the confirmation text shown after Select.
    /// </summary>
    private readonly ResourceManager _resourceManager = new (typeof(Resources.EventSelection.EventSelection));

    private readonly MsgBox _msgBox;
    private readonly int _pointOfSaleId;

    public EventSelectionView(IUserSettingBusinessLogic userSettingBusinessLogic,
        IEventBusinessLogic eventBusinessLogic,
        IPointOfSaleBusinessLogic pointOfSaleBusinessLogic,
        IEventByPointOfSaleBusinessLogic eventByPointOfSaleBusinessLogic,
        ITicketTypeByPointOfSaleBusinessLogic ticketTypeByPointOfSaleBusinessLogic
    )
    {
        InitializeComponent();

        _userSettingBusinessLogic = userSettingBusinessLogic;
        _eventBusinessLogic = eventBusinessLogic;
        _pointOfSaleBusinessLogic = pointOfSaleBusinessLogic;
        _eventByPointOfSaleBusinessLogic = eventByPointOfSaleBusinessLogic;
        _ticketTypeByPointOfSaleBusinessLogic = ticketTypeByPointOfSaleBusinessLogic;

        _msgBox = MsgBox.Instance;
        // Both lists start empty so the bindings have collections before the first load.
        _eventSelectionViewModel = new EventSelectionViewModel
        {
            ActiveEvents = [],
            InactiveEvents = []
        };
        _selectedEventIds = [];
        _selectedTicketTypeIds = [];

        DataContext = _eventSelectionViewModel;

        // Convert.ToInt32 returns 0 when the app setting is absent and throws FormatException when
        // it is not numeric.
        _pointOfSaleId = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("PointOfSaleId"));
    }

    /// <summary>
    /// Rebuilds both lists in two passes. The first pass loads the stored selection and places each
    /// event whole or split into active and inactive rows. The second pass adds search results that
    /// this point of sale can use and that are not already loaded.
    /// </summary>
    private void GetEvents()
    {
        var currentOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
        var currentLanguageId = _userSettingBusinessLogic.GetSelectedLanguageId();
        _allEvents = new Dictionary<int, EventViewModel>();
        _eventSelectionViewModel.InactiveEvents = [];
        _eventSelectionViewModel.ActiveEvents = [];

        _selectedEventIds = _userSettingBusinessLogic.GetSelectedEventIds();

        // The local copy is the one the ticket-type filters below read, and the field is refreshed
        // from settings at the same time.
        var selectedTicketTypeIds = _selectedTicketTypeIds = _userSettingBusinessLogic.GetSelectedTicketTypeIds();
        var eventIdsOfSelectedTicketTypes = new HashSet<int>();
        var eventIdsToShow = _selectedEventIds.ToHashSet();

        // Events that own a selected ticket type must be loaded even when they are not selected
        // whole. Example: stored events {5} and stored types {40, 41} of event 7 give
        // eventIdsToShow {5, 7}.
        if (selectedTicketTypeIds.Any())
        {
            eventIdsOfSelectedTicketTypes = _eventBusinessLogic.GetEventIdsOfTicketTypes(selectedTicketTypeIds.ToList());

            foreach (var eventId in eventIdsOfSelectedTicketTypes)
            {
                if (!eventIdsToShow.Contains(eventId))
                {
                    eventIdsToShow.Add(eventId);
                }
            }
        }

        // One point-of-sale record is fetched and passed to every view model and to the IsActive
        // check in the second pass.
        var pointOfSale = _pointOfSaleBusinessLogic.GetPointOfSaleById(_pointOfSaleId, false);

        if (eventIdsToShow.Any())
        {
            // Loads the selection by id only, with no organizer, text or date filter, newest
            // first, and with no row limit.
            var selectedEvents = _eventBusinessLogic.GetEvents(
                null, 
                eventIdsToShow.ToList(),
                null,
                null,
                null,
                true,
                false,
                true,
                false,
                false,
                "Start DESC, End DESC",
                Int32.MaxValue
            );

            if (selectedEvents.Any())
            {
                var selectedEventList = selectedEvents.Values.ToList();
                
                var ticketTypeIds = selectedEventList.SelectMany(e => e.TicketTypes.Select(tt => tt.Id)).ToList();

                // When none of the loaded events has any ticket type, no selected event is added
                // to any list.
                if (ticketTypeIds?.Count > 0)
                {
                    var ticketTypePointOfSaleIds = _ticketTypeByPointOfSaleBusinessLogic
                        .GetTicketTypePointOfSaleIdsByTicketTypeIds(ticketTypeIds);

                    foreach (var selectedEvent in selectedEventList)
                    {
                        var eventTicketTypeIds = selectedEvent.TicketTypes.Select(tt => tt.Id).ToList();

                        // A selected event with no ticket types is skipped, so it is also left out
                        // of _allEvents.
                        if (eventTicketTypeIds?.Count == 0) continue;

                        // Narrows the point-of-sale map to the ticket types of this event before
                        // building its view model.
                        var ticketTypePointOfSaleIdsOfEvent = ticketTypePointOfSaleIds
                            .Where(tp => eventTicketTypeIds.Contains(tp.Key))
                            .ToDictionary(tpos => tpos.Key, tpos => tpos.Value);

                        var eventViewModel = new EventViewModel(
                            selectedEvent,
                            currentLanguageId,
                            pointOfSale,
                            ticketTypePointOfSaleIdsOfEvent
                        );

                        _allEvents.Add(eventViewModel.Id, eventViewModel);

                        // A partly selected event is split into two copies. Example: event 7 with
                        // types 40, 41 and 42 and stored types {40, 41} gives an active row with
                        // 40 and 41 and an inactive row with 42. A copy is added only if it keeps
                        // at least one type. This branch is checked first, so it wins when an
                        // event id is also in _selectedEventIds.
                        if (eventIdsOfSelectedTicketTypes.Contains(selectedEvent.Id))
                        {
                            var availableEventViewModel = new EventViewModel();
                            availableEventViewModel.Copy(eventViewModel);

                            var selectedEventViewModel = new EventViewModel();
                            selectedEventViewModel.Copy(eventViewModel);

                            var availableTicketTypeViewModels = availableEventViewModel.TicketTypes?
                                .Where(tt => !selectedTicketTypeIds.Contains(tt.Id))
                                .ToList();

                            if (availableTicketTypeViewModels != null && availableTicketTypeViewModels.Any())
                            {
                                availableEventViewModel.TicketTypes = new System.Collections.ObjectModel.ObservableCollection<TicketTypeViewModel>(availableTicketTypeViewModels);
                                _eventSelectionViewModel.InactiveEvents.Add(availableEventViewModel);
                            }

                            var selectedTicketTypeViewModels = selectedEventViewModel.TicketTypes?
                                .Where(tt => selectedTicketTypeIds.Contains(tt.Id))
                                .ToList();

                            if (selectedTicketTypeViewModels != null && selectedTicketTypeViewModels.Any())
                            {
                                selectedEventViewModel.TicketTypes = new System.Collections.ObjectModel.ObservableCollection<TicketTypeViewModel>(selectedTicketTypeViewModels);
                                _eventSelectionViewModel.ActiveEvents.Add(selectedEventViewModel);
                            }
                        }
                        else if (_selectedEventIds.Contains(selectedEvent.Id))
                        {
                            var activeEvent = new EventViewModel();
                            activeEvent.Copy(eventViewModel);
                            _eventSelectionViewModel.ActiveEvents.Add(activeEvent);
                        }
                    }
                }
            }
        }

        // The range runs from the start of the from-date to 23:59:59 on the to-date. When no
        // to-date is picked, null is passed.
        DateTime? fromDate = dpFromDate.Value?.Date;
        DateTime? toDate = dpToDate.Value?.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

        // Without a from-date, the search starts at the current time rather than at midnight.
        fromDate ??= DateTime.Now;

        // Searches the current organizer's events by trimmed text and date range, earliest first,
        // and returns at most 20.
        var events = _eventBusinessLogic.GetEvents(
            currentOrganizerId, 
            null, 
            txtEventSearch.Text.Trim(),
            fromDate, 
            toDate, 
            true,
            false,
            true, 
            false,
            false,
            "Start ASC, End ASC",
            20
        )?.Values.ToList();

        if (events == null) return;

        var eventTicketTypeIdsAll = events.SelectMany(e => e.TicketTypes.Select(tt => tt.Id)).ToList();

        if (eventTicketTypeIdsAll?.Count > 0)
        {
            // Events missing from this map fail TryGetValue below and are not offered.
            var pointOfSaleIdsOfEvents = _eventByPointOfSaleBusinessLogic
                .GetPointOfSaleIdsGroupByEvent(events.Select(e => e.Id).ToList());

            var ticketTypePointOfSaleIds = _ticketTypeByPointOfSaleBusinessLogic
                .GetTicketTypePointOfSaleIdsByTicketTypeIds(eventTicketTypeIdsAll);

            foreach (var evnt in events)
            {
                if (pointOfSaleIdsOfEvents.TryGetValue(evnt.Id, out List<int> pointOfSaleIdsOfEvent) && 
                    evnt.IsActive(pointOfSale, pointOfSaleIdsOfEvent))
                {
                    var eventTicketTypeIds = evnt.TicketTypes.Select(tt => tt.Id).ToList();

                    if (eventTicketTypeIds?.Count == 0) continue;

                    var ticketTypePointOfSaleIdsOfEvent = ticketTypePointOfSaleIds
                        .Where(tp => eventTicketTypeIds.Contains(tp.Key))
                        .ToDictionary(tpos => tpos.Key, tpos => tpos.Value);

                    var eventViewModel = new EventViewModel(
                        evnt,
                        currentLanguageId,
                        pointOfSale,
                        ticketTypePointOfSaleIdsOfEvent
                    );

                    // An event already loaded from the selection is not added again, so each event
                    // appears in the inactive list at most once from this pass.
                    if (!_allEvents.ContainsKey(eventViewModel.Id))
                    {
                        _allEvents.Add(eventViewModel.Id, eventViewModel);
                        var availableEventViewModel = new EventViewModel();
                        availableEventViewModel.Copy(eventViewModel);
                        _eventSelectionViewModel.InactiveEvents.Add(availableEventViewModel);
                    }
                }
            }
        }
    }

    private void EventSelection_Loaded(object sender, RoutedEventArgs e)
    {
        GetEvents();
    }

    /// <summary>
    /// Returns a new Hashtable that maps five placeholder keys to fixed text on each call.
    /// </summary>
    private Hashtable GetBadgeSubstitutionTable()
    {
        Hashtable returnTable = new Hashtable();
        returnTable.Add("@mainHeading", "My Concert Pass");
        returnTable.Add("@heading1", "Title");
        returnTable.Add("@heading2", "Artist");
        returnTable.Add("@value1", "Smooth Criminal");
        returnTable.Add("@value2", "Michael Jackson");
        return returnTable;
    }
    
    /// <summary>
    /// Puts a full copy of every loaded event into the active list, which also merges any split
    /// rows. The type set is cleared because selecting an event whole covers all of its types.
    /// </summary>
    private void BtnAllEventActivate_Click(object sender, RoutedEventArgs e)
    {
        _eventSelectionViewModel.ActiveEvents = [];
        _eventSelectionViewModel.InactiveEvents = [];

        foreach (var eventVm in _allEvents.Values)
        {
            var eventViewModel = new EventViewModel();
            eventViewModel.Copy(eventVm);
            _eventSelectionViewModel.ActiveEvents.Add(eventViewModel);
        }

        _selectedEventIds = _allEvents.Keys.ToHashSet();
        _selectedTicketTypeIds = new HashSet<int>();
    }
    
    /// <summary>
    /// Moves every loaded event to the inactive list and empties both sets. Select then stores
    /// empty sets and skips the timer restarts.
    /// </summary>
    private void BtnAllEventDeactivate_Click(object sender, RoutedEventArgs e)
    {
        _eventSelectionViewModel.InactiveEvents = [];
        _eventSelectionViewModel.ActiveEvents = [];

        foreach (var eventVm in _allEvents.Values)
        {
            var eventViewModel = new EventViewModel();
            eventViewModel.Copy(eventVm);
            _eventSelectionViewModel.InactiveEvents.Add(eventViewModel);
        }

        _selectedEventIds = [];
        _selectedTicketTypeIds = [];
    }

    /// <summary>
    /// Discards the unsaved moves: the lists are rebuilt from the stored selection.
    /// </summary>
    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
        GetEvents();
    }
    
    /// <summary>
    /// Saves both sets first, then restarts the main window's sync timers, but only when something
    /// is selected. The direct cast throws if the main window is of another type, and the ?. calls
    /// do nothing when there is no main window.
    /// </summary>
    private void BtnSelect_Click(object sender, RoutedEventArgs e)
    {
        SetUserSettings();

        var mainWindow = (PCClientWindow)Application.Current.MainWindow;

        if (_selectedEventIds.Count > 0 || _selectedTicketTypeIds.Count > 0)
        {
            mainWindow?.ZoneEventsSyncTimer?.Stop();
            mainWindow?.HandleSetSyncZoneEventsSyncTimer();
            mainWindow?.ZoneEventsSyncTimer?.Start();
            
            mainWindow?.DeliveryPaymentFeeTimer?.Stop();
            mainWindow?.HandleSetSyncDeliveryPaymentFeeSyncTimer();
            mainWindow?.DeliveryPaymentFeeTimer?.Start();

            mainWindow?.OrderSyncTimer?.Stop();
            mainWindow?.HandleSetSyncOrdersTimer(false);
            mainWindow?.OrderSyncTimer?.Start();
            
            mainWindow?.TimeSlotDefinitionEventSyncTimer?.Stop();
            mainWindow?.HandleSetSyncTimeSlotDefinitionEventTimer();
            mainWindow?.TimeSlotDefinitionEventSyncTimer?.Start();
        }
        
        // The top bar is refreshed whether or not anything is selected.
        mainWindow?.TopBarViewBinding();

        _msgBox.ShowDialog(_resourceManager.GetString("EventsSelected"));
    }

    private void BtnActivateEvent_Click(object sender, RoutedEventArgs e)
    {
        // The button's CommandParameter carries the event id of its row. First throws if the event
        // is not in the inactive list, so this handler relies on being raised from an inactive
        // row.
        var eventId = (int)((Button)sender).CommandParameter;
        _eventSelectionViewModel.InactiveEvents.Remove(_eventSelectionViewModel.InactiveEvents
            .First(ev => ev.Id == eventId));
        // A partly active row for the same event is removed, so the event appears once in the
        // active list as a full copy.
        var removableEvent = _eventSelectionViewModel.ActiveEvents.FirstOrDefault(ev => ev.Id == eventId);

        if (removableEvent != null)
        {
            _eventSelectionViewModel.ActiveEvents.Remove(removableEvent);
        }

        // A copy is added, so later per-ticket-type moves on this row leave the master entry in
        // _allEvents whole.
        var allEvent = new EventViewModel();
        allEvent.Copy(_allEvents[eventId]);
        _eventSelectionViewModel.ActiveEvents.Add(allEvent);

        // The event joins the whole-event set, and its types then leave the type set because the
        // whole selection already covers them.
        if (!_selectedEventIds.Contains(eventId))
        {
            _selectedEventIds.Add(eventId);
        }

        var ticketTypeIds = allEvent.TicketTypes
            .Select(tt => tt.Id)
            .ToList();

        foreach (var ticketTypeId in ticketTypeIds)
        {
            if (_selectedTicketTypeIds.Contains(ticketTypeId))
            {
                _selectedTicketTypeIds.Remove(ticketTypeId);
            }
        }
    }
    
    /// <summary>
    /// Moves one ticket type from the inactive row that holds it to the active row of the same
    /// event. The TicketTypeViewModel object itself is moved, not a copy. Ticket type ids are taken
    /// to be unique across rows, since the first row holding the id is used.
    /// </summary>
    private void BtnActivateTicketType_Click(object sender, RoutedEventArgs e)
    {
        var ticketTypeId = (int)((Button)sender).CommandParameter;

        var selectedInactiveEvent = _eventSelectionViewModel.InactiveEvents
            .First(ev => ev.TicketTypes.Select(t => t.Id).Any(t => t == ticketTypeId));
        var ticketType = selectedInactiveEvent.TicketTypes.First(tt => tt.Id == ticketTypeId);
        selectedInactiveEvent.TicketTypes.Remove(ticketType);
        var selectedActiveEvent = _eventSelectionViewModel.ActiveEvents
            .FirstOrDefault(ev => ev.Id == selectedInactiveEvent.Id);

        // With no active row for the event yet, a copy of the inactive row is made and its types
        // are replaced by just the moved one.
        if (selectedActiveEvent == null)
        {
            selectedActiveEvent = new EventViewModel();
            selectedActiveEvent.Copy(selectedInactiveEvent);
            selectedActiveEvent.TicketTypes = [ticketType];
            _eventSelectionViewModel.ActiveEvents.Add(selectedActiveEvent);
        }
        else
        {
            selectedActiveEvent.TicketTypes.Add(ticketType);
        }

        // An inactive row left with no ticket types is dropped.
        if (!selectedInactiveEvent.TicketTypes.Any())
        {
            _eventSelectionViewModel.InactiveEvents.Remove(selectedInactiveEvent);
        }

        // The event id is not added to _selectedEventIds, so the event stays selected in part.
        if (!_selectedTicketTypeIds.Contains(ticketTypeId))
        {
            _selectedTicketTypeIds.Add(ticketTypeId);
        }
    }

    private void DgDeactivatedEvents_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
    }

    private void DgDeactivatedTicketTypes_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
    }

    private void DgActivatedEvents_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
    }

    /// <summary>
    /// Mirrors event activation. The event's active row is removed, any inactive partial row is
    /// replaced by a full copy, and the event leaves both sets.
    /// </summary>
    private void BtnDeactivateEvent_Click(object sender, RoutedEventArgs e)
    {
        var eventId = (int)((Button)sender).CommandParameter;
        _eventSelectionViewModel.ActiveEvents.Remove(_eventSelectionViewModel.ActiveEvents
            .First(ev => ev.Id == eventId));
        var removableEvent = _eventSelectionViewModel.InactiveEvents.FirstOrDefault(a => a.Id == eventId);

        if (removableEvent != null)
        {
            _eventSelectionViewModel.InactiveEvents.Remove(removableEvent);
        }

        // The inactive row gets a copy of the full event from _allEvents, so any partial split is
        // undone and the master entry stays whole.
        var inactiveEvent = new EventViewModel();
        inactiveEvent.Copy(_allEvents[eventId]);
        _eventSelectionViewModel.InactiveEvents.Add(inactiveEvent);

        if (_selectedEventIds.Contains(eventId))
        {
            _selectedEventIds.Remove(eventId);
        }

        // The types are read from the master entry, so every type of the event leaves the type
        // set, including types that were only on a split row.
        var ticketTypeIds = _allEvents[eventId]
            .TicketTypes
            .Select(tt => tt.Id)
            .ToList();

        foreach (var ticketTypeId in ticketTypeIds)
        {
            if (_selectedTicketTypeIds.Contains(ticketTypeId))
            {
                _selectedTicketTypeIds.Remove(ticketTypeId);
            }
        }
    }
    
    /// <summary>
    /// Moves one ticket type from its active row to the inactive row of the same event, and creates
    /// that inactive row when it is missing.
    /// </summary>
    private void BtnDeactivateTicketType_Click(object sender, RoutedEventArgs e)
    {
        var ticketTypeId = (int)((Button)sender).CommandParameter;

        var selectedActiveEvent = _eventSelectionViewModel.ActiveEvents
            .First(ev => ev.TicketTypes.Select(t => t.Id).Any(t => t == ticketTypeId));
        var ticketType = selectedActiveEvent.TicketTypes.First(tt => tt.Id == ticketTypeId);
        // The inactive row is looked up before the type is removed, and the removal comes before
        // the empty check below, so an active row whose last type leaves is dropped.
        var selectedInactiveEvent = _eventSelectionViewModel.InactiveEvents
            .FirstOrDefault(ev => ev.Id == selectedActiveEvent.Id);
        selectedActiveEvent.TicketTypes.Remove(ticketType);
        
        if (selectedInactiveEvent == null)
        {
            selectedInactiveEvent = new EventViewModel();
            selectedInactiveEvent.Copy(selectedActiveEvent);
            selectedInactiveEvent.TicketTypes = [ticketType];
            _eventSelectionViewModel.InactiveEvents.Add(selectedInactiveEvent);
        }
        else
        {
            selectedInactiveEvent.TicketTypes.Add(ticketType);
        }
        
        if (!selectedActiveEvent.TicketTypes.Any())
        {
            _eventSelectionViewModel.ActiveEvents.Remove(selectedActiveEvent);
        }

        // An event selected as a whole becomes a selection of the types still active, so
        // deactivating its types also takes them out of what Select saves.
        if (_selectedEventIds.Remove(selectedActiveEvent.Id))
        {
            // Example: event 7 selected whole with types 40, 41 and 42, then 41 is deactivated.
            // The active row keeps 40 and 42, event 7 leaves the event set, 40 and 42 join the
            // type set, and 41 is removed from it below.
            _selectedTicketTypeIds.UnionWith(selectedActiveEvent.TicketTypes.Select(tt => tt.Id));
        }

        if (_selectedTicketTypeIds.Contains(ticketTypeId))
        {
            _selectedTicketTypeIds.Remove(ticketTypeId);
        }
    }

    private void DgActivatedTicketTypes_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {
    }

    /// <summary>
    /// Stores the working sets as the selection that GetEvents reads back on the next load.
    /// </summary>
    private void SetUserSettings()
    {
        _userSettingBusinessLogic.SetSelectedEventIds(_selectedEventIds);
        _userSettingBusinessLogic.SetSelectedTicketTypeIds(_selectedTicketTypeIds);
    }

    private void TxtEventSearch_TextChanged(object sender, TextChangedEventArgs e)
    {
    }

    /// <summary>
    /// Search reloads the stored selection as well, so any unsaved moves are lost.
    /// </summary>
    private void BtnSearch_OnClick(object sender, RoutedEventArgs e)
    {
        GetEvents();
    }
}
