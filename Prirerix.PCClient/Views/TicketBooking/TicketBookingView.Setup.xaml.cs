/*
 * Prepares the state of the ticket booking screen. When cashier check-in is enforced, sales
 * require an open cashier transaction. The methods create or reuse the local order, reset the
 * order view model and fill the event list, restoring the earlier event and time slot where they
 * still exist. For an event with a zone map, BindSeatmapZones splits the zones into seat zones and
 * ticket types sold by quantity, selects the first seat zone and calls BindSeatsOfZones to build
 * the seats. SetSeatmapWidthAndHeight then sizes the map and restarts a five-second timer that
 * calls UpdateSeatStatuses. Most methods read and replace the shared _localOrder and
 * _ticketBookingViewModel fields, and they expect the view model to be set.
 */
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Printing;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prirerix.Common.ApiModels;
using Prirerix.Common.ApiModels.Order;
using Prirerix.Common.ApiModels.Payment;
using Prirerix.Common.ApiModels.SeatMap;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Common;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.Common;
using EventViewModel = Prirerix.PCClient.ViewModels.TicketBooking.EventViewModel;
using TicketTypeViewModel = Prirerix.PCClient.ViewModels.TicketBooking.TicketTypeViewModel;
using TimeSlotDefinitionViewModel = Prirerix.PCClient.ViewModels.TicketBooking.TimeSlotDefinitionViewModel;
using ZoneViewModel = Prirerix.PCClient.ViewModels.TicketBooking.ZoneViewModel;

namespace Prirerix.PCClient.Views.TicketBooking
{
    /// <summary>
    /// Interaction logic for TicketBookingView.xaml
    /// </summary>
    public partial class TicketBookingView : UserControl
    {
        /// <summary>
        /// Returns true when selling may go on, and gives through the out parameter the start date
        /// of the open cashier transaction, if there is one. It returns false only when check-in is
        /// enforced and no uncompleted transaction exists for the organizer.
        /// </summary>
        private bool CheckCashTransctionActivated(int organizerId, out DateTime? transactionStartDate)
        {
            // The != true test treats a null setting like false, so enforcement is on only when
            // the setting is explicitly true, and the date is then null.
            if (_pcClientSettings.EnforceCashierCheckIn != true)
            {
                transactionStartDate = null;
                return true;
            }
            var uncompleteTransactions = _cashierTransactionBusinessLogic.GetUnCompletedTransactionByOrganizerId(organizerId);
            if (uncompleteTransactions.Count > 0)
            {
                // Only the first entry is read, so with several open transactions the date comes
                // from whichever one the business logic lists first.
                transactionStartDate = uncompleteTransactions[0].StartDate;
                return true;
            }
            else
            {
                _msgBox.ShowDialog(_resourceManager.GetString("WarningCashTransaction"));
                transactionStartDate = null;
                return false;
            }
        }

        /// <summary>
        /// Recounts, for each ticket type in the view model, how many local tickets carry its id,
        /// then rebuilds the total label. With 3 tickets the label is the total text, then "(3 ",
        /// the tickets text and "):". With no ticket types it is the total text plus a colon.
        /// </summary>
        private void UpdateNumberOfTicketsCountInTicketType()
        {
            var totalAmountText = "";
            // Update 'NumberOfTicketsInTheOrder'
            if (_ticketBookingViewModel?.TicketTypes?.Count > 0)
            {
                foreach (var ticketType in _ticketBookingViewModel.TicketTypes)
                {
                    // A null order or null ticket list sets the count to 0 instead of leaving the
                    // old value.
                    ticketType.NumberOfTicketsInTheOrder = _localOrder?.LocalTickets?.Count(lt => lt.TicketTypeId == ticketType.Id) ?? 0;
                }

                // If the order or its ticket list is null, the nullable count prints as an empty
                // string, giving a label such as "( tickets):" after the total text.
                totalAmountText = _resourceManager.GetString("StringTotalAmount") + "(" + (_localOrder?.LocalTickets?.Count).ToString() + " " + _resourceManager.GetString("StringTickets") + "):";
            }
            else
            {
                totalAmountText = _resourceManager.GetString("StringTotalAmount") + ":";
            }
            // The label is written only when the view model and its order both exist; otherwise
            // the computed text is dropped.
            if (_ticketBookingViewModel != null && _ticketBookingViewModel.Order != null)
            {
                _ticketBookingViewModel.Order.OrderTotalText = totalAmountText;
            }

        }

        /// <summary>
        /// Decides whether to start a new local order. With no order yet, one is created. An order
        /// that has a server OrderId is replaced when HasConnectionToApi on _vellaTro is false, or
        /// when the order is over 9 minutes old and IsExistShopBasketOrder reports no basket for
        /// it. An order without an OrderId is replaced only while the API connection is up, so
        /// offline it is kept.
        /// </summary>
        private void CheckAndCreateShopBasketOrder()
        {
            if (_localOrder == null)
            {
                CreateNewLocalOrder();
            }
            else if (_localOrder.OrderId.HasValue)
            {
                if (!_vellaTro.HasConnectionToApi)
                {
                    CreateNewLocalOrder();
                    return;
                }
                // Example: an order modified at 10:00 and checked at 10:10 is past the 9-minute
                // cutoff, so the basket is queried; checked at 10:05, it is kept with no query.
                // The extra HasValue test guards the .Value read.
                if (_localOrder.DateModified < DateTime.Now.AddMinutes(-9) && _localOrder.OrderId.HasValue && !_localOrderBusinessLogic.IsExistShopBasketOrder(_localOrder.OrderId.Value))
                {
                    CreateNewLocalOrder();
                }
            }
            else if (_vellaTro.HasConnectionToApi)
            {
                CreateNewLocalOrder();
            }
        }
        /// <summary>
        /// Passes _localOrder to the business logic check, then shows the already-completed dialog
        /// if its IsCompleted flag is set. _localOrder must not be null, since the flag is read
        /// directly.
        /// </summary>
        private void CheckOrderConfirmStatus()
        {
            _localOrderBusinessLogic.CheckOrderConfirmStatus(_localOrder);
            if (_localOrder.IsCompleted)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("OrderAlreadyCompleted"));
            }
        }

        /// <summary>
        /// Starts an empty order: it resets the order view model, the applied promo codes and the
        /// seat selection, creates the local order and stores its id as the current one in user
        /// settings. It then refreshes the payment buttons and the ticket counts.
        /// _ticketBookingViewModel must not be null.
        /// </summary>
        private void CreateNewLocalOrder()
        {
            // Order info
            _ticketBookingViewModel.Order = new OrderViewModel();
            _ticketBookingViewModel.AppliedPromoCodes = new ObservableCollection<string>();
            _ticketSeats = null;
            // Unlocked promotion ticket types are reset along with the order, and the ticket type
            // list is rebound only when there was something to clear.
            if (_unlockedPromotionsTicketTypes.Any())
            {
                _unlockedPromotionsTicketTypes = new Dictionary<string, HashSet<int>>();
                BindSelectedTicketTypes();
            }
            // The order is built from _organizerIdOfLoginUser, _pointOfSaleId and _stationId as
            // they stand now, so GetPrinterSettings must have loaded the station and organizer ids
            // before this runs.
            _localOrder = _localOrderBusinessLogic.CreateLocalOrder(_organizerIdOfLoginUser, _pointOfSaleId, _defaultCurrency, _stationId, PaymentTypeEnum.POS);
            _userSettingBusinessLogic.SetCurrentLocalOrderId(_localOrder.Id);
            MapLocalOrderToOrderViewModel();
            // Address
            if (IsSingleTicketBooking)
            {
                // In single ticket booking mode, the address view is bound with the ticket types
                // of the tickets already added, and the selected event, the selected ticket type
                // and the ticket type list are cleared.
                var ticketTypes = _addedTicketsTicketTypes.Values.ToList();
                _ticketBookingAddressView.BindAddresses(_localOrder, ticketTypes, _selectedLanguageId, null, false, false, IsSingleTicketBooking);
                _ticketBookingViewModel.SelectedEvent = null;
                _ticketBookingViewModel.SelectedTicketType = null;
                _ticketBookingViewModel.TicketTypes = null;
            }
            else
            {
                // Event
                if (_ticketBookingViewModel.SelectedEvent == null)
                {
                    // In event mode an existing event selection and ticket type list are kept;
                    // only missing ones are replaced with an empty event and an empty list, so
                    // bindings are not null.
                    _ticketBookingViewModel.SelectedEvent = new EventViewModel();
                }
                if (_ticketBookingViewModel.TicketTypes == null)
                {
                    _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
                }

                // Seatmap
                if (_ticketBookingViewModel.Seatmap?.NonSeatMapTicketTypes != null)
                {
                    foreach (var nonSeatMapTicketType in _ticketBookingViewModel.Seatmap?.NonSeatMapTicketTypes)
                    {
                        // The quantity counters of ticket types sold without seats go back to 0,
                        // so the new order starts with nothing selected.
                        nonSeatMapTicketType.SelectedTicketCount = 0;
                    }
                }
            }

            // Runs after the order is created, because the credit card button depends on the new
            // order's OrderId.
            SetPaymentButtons();
            UpdateNumberOfTicketsCountInTicketType();
        }



        private void DisplayPromotionCodeInput()
        {
            // The promotion code input is shown only when the organizer of the selected event has
            // at least one local promotion.
            var localPromotionCount = _promotionBusinessLogic.CountLocalPromotionsOfOrganizer(_selectedEventOrganizerId);
            _ticketBookingViewModel.DisplayPromotionCodeInput = localPromotionCount > 0;
        }

        /// <summary>
        /// Rebuilds Events and TicketTypes from the user's saved event ids plus the events that own
        /// the saved ticket type ids, with duplicates removed. The previous event and time slot ids
        /// are read first, so they can be selected again after the collections are replaced.
        /// </summary>
        private void BindSelectedEvents()
        {
            var selectedTicketBookingEventId = _ticketBookingViewModel.SelectedEvent?.Id ?? 0;
            var selectedTimeSoltId = _ticketBookingViewModel.SelectedTimeSlot?.Id ?? 0;

            _ticketBookingViewModel.Events = new ObservableCollection<EventViewModel>();
            _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
            _userSelectedEventIds = _userSettingBusinessLogic.GetSelectedEventIds().ToList();
            _userSelectedTicketTypeIds = _userSettingBusinessLogic.GetSelectedTicketTypeIds().ToList();
            if (_userSelectedTicketTypeIds.Any())
            {
                var eventIdsOfTicketTypes = _eventBusinessLogic.GetEventIdsOfTicketTypes(_userSelectedTicketTypeIds).ToList();
                _userSelectedEventIds.AddRange(eventIdsOfTicketTypes);
            }
            _userSelectedEventIds = _userSelectedEventIds.Distinct().ToList();

            // With no event ids, the no-event grid is shown and Events and TicketTypes stay empty.
            if (_userSelectedEventIds.Count == 0)
            {
                gdNoEventSelected.Visibility = Visibility.Visible;
                return;
            }

            // With several events, all are loaded, newest start first, and an empty event is
            // selected unless the previous event id is still in the list.
            if (_userSelectedEventIds.Count > 1)
            {
                if (!IsSingleTicketBooking)
                {
                    gdNoEventSelected.Visibility = Visibility.Collapsed;
                }

                var events = _eventBusinessLogic
                    .GetEvents(eventIds: _userSelectedEventIds.Distinct().ToList(), includeEventInfo: true, orderBy: "Start DESC, End DESC")
                    .Values.ToList();
                foreach (var e in events)
                {
                    var viewModel = new EventViewModel(e, _selectedLanguageId);
                    _ticketBookingViewModel.Events.Add(viewModel);
                }

                _ticketBookingViewModel.SelectedEvent = new EventViewModel();
                if (selectedTicketBookingEventId > 0)
                {
                    var previousSelectedEvent = _ticketBookingViewModel.Events.FirstOrDefault(e => e.Id == selectedTicketBookingEventId);
                    if (previousSelectedEvent != null)
                    {
                        _ticketBookingViewModel.SelectedEvent = previousSelectedEvent;
                        BindTimeslots();
                        // The previous time slot is selected again only if BindTimeslots produced
                        // a slot with the same id.
                        if (selectedTimeSoltId > 0)
                        {
                            var previousTimeSlot = _ticketBookingViewModel.TimeSlots.FirstOrDefault(ts => ts.Id == selectedTimeSoltId);
                            if (previousTimeSlot != null)
                            {
                                _ticketBookingViewModel.SelectedTimeSlot = previousTimeSlot;
                            }
                        }
                        // When time slots exist but the selected slot has id 0, the ticket types
                        // stay empty and binding stops until a real slot is chosen. A null
                        // SelectedTimeSlot gives a null Id, not 0, so binding then goes on.
                        if (_ticketBookingViewModel.TimeSlots?.Count > 0)
                        {
                            if (_ticketBookingViewModel.SelectedTimeSlot?.Id == 0)
                            {
                                _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
                                return;
                            }

                        }

                        BindSelectedTicketTypes();
                        var zoneMapId = previousSelectedEvent.ZoneMapId;
                        // A zone map id above 0 shows the seat map grid and binds its zones; a
                        // null id compares false, so the grid is collapsed.
                        if (zoneMapId > 0)
                        {
                            gdSeatmap.Visibility = Visibility.Visible;
                            BindSeatmapZones();
                        }
                        else
                        {
                            gdSeatmap.Visibility = Visibility.Collapsed;
                        }
                    }
                }
            }
            else
            {
                // Exactly one event: it is loaded by id and selected directly, without waiting for
                // a user choice.
                var singleEvent = _eventBusinessLogic.GetEventById(eventId: _userSelectedEventIds.First(), includeEventInfo: true);
                var eventViewModel = new EventViewModel(singleEvent, _selectedLanguageId);
                _ticketBookingViewModel.Events.Add(eventViewModel);
                _ticketBookingViewModel.SelectedEvent = eventViewModel;

                // In single ticket booking mode the event is only selected; no time slots, ticket
                // types or seat map are bound.
                if (!IsSingleTicketBooking)
                {

                    gdNoEventSelected.Visibility = Visibility.Collapsed;

                    BindTimeslots();
                    if (selectedTimeSoltId > 0)
                    {
                        var previousTimeSlot = _ticketBookingViewModel.TimeSlots.FirstOrDefault(ts => ts.Id == selectedTimeSoltId);
                        if (previousTimeSlot != null)
                        {
                            _ticketBookingViewModel.SelectedTimeSlot = previousTimeSlot;
                        }
                    }
                    // Same time slot rule as in the multi-event branch: a selected slot with id 0
                    // leaves the ticket types empty.
                    if (_ticketBookingViewModel.TimeSlots?.Count > 0)
                    {
                        if (_ticketBookingViewModel.SelectedTimeSlot?.Id == 0)
                        {
                            _ticketBookingViewModel.TicketTypes = new ObservableCollection<TicketTypeViewModel>();
                            return;
                        }
                    }

                    BindSelectedTicketTypes();
                    var zoneMapId = singleEvent.ZoneMapId;
                    if (zoneMapId > 0)
                    {
                        gdSeatmap.Visibility = Visibility.Visible;
                        BindSeatmapZones();
                    }
                    else
                    {
                        gdSeatmap.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }



        private void SetPaymentButtons()
        {
            // The cash and invoice buttons follow their settings only. The credit card button also
            // needs an OrderId above 0, so an order without a server id cannot pay by card. A null
            // setting hides its button.
            btnCash.Visibility = _pcClientSettings.IsPaymentByCashActive == true ? Visibility.Visible : Visibility.Collapsed;
            btnInvoice.Visibility = _pcClientSettings.IsPaymentByInvoiceActive == true ? Visibility.Visible : Visibility.Collapsed;
            btnCreditCard.Visibility = _pcClientSettings.IsPaymentByCreditcardActive == true && _localOrder?.OrderId > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Besides the printer settings, this loads the station id and the organizer id of the
        /// logged-in user, which CreateNewLocalOrder puts into each new order.
        /// </summary>
        private void GetPrinterSettings()
        {
            _printerSettings = _userSettingBusinessLogic.GetPrinterSettings();
            _stationId = _userSettingBusinessLogic.GetStationId();
            _organizerIdOfLoginUser = _userSettingBusinessLogic.GetOrganizerIdOfLoginUser();
        }
        private void BindSeatmapZones()
        {
            // Stops when the ticket types or the zone map id are missing. SelectedEvent and
            // Seatmap must not be null, as both are read directly.
            if (_ticketBookingViewModel.TicketTypes == null || !_ticketBookingViewModel.SelectedEvent.ZoneMapId.HasValue)
            {
                return;
            }
            var zones = _zoneBusinessLogic.GetZonesOfSeatMap(_ticketBookingViewModel.SelectedEvent.ZoneMapId.Value, includeSeats: true, includeSeatMapShapeZone: true);
            // The collections and the selection are reset before the zone check, so an event
            // without zones ends with an empty seat map.
            _ticketBookingViewModel.Seatmap.Zones = new ObservableCollection<ZoneViewModel>();
            _ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes = new ObservableCollection<NonSeatMapTicketTypeViewModel>();
            _ticketBookingViewModel.Seatmap.SelectedZone = null;
            _ticketBookingViewModel.Seatmap.SelectedZoneId = 0;
            // A null or empty zones result returns early.
            if (zones == null || zones.Count == 0)
            {
                return;
            }

            // The zone events of the selected event, grouped by zone id, are looked up per zone
            // below.
            var zoneEvents = _zoneEventBusinessLogic.GetZoneEventsGroupByZoneId(_ticketBookingViewModel.SelectedEvent.Id);
            
            foreach (var zone in zones.Values)
            {
                // A ZoneWithNonSeatmapTickets zone holds ticket types sold by quantity instead of by seat. Each ticket
                // type is added once across all such zones and keeps the first zone id it was
                // found in. The limit is the smaller of the ticket type's and the event's
                // per-order maximum, so a type limit of 10 with an event limit of 6 gives 6. A
                // type without a limit yields 0.
                if (zone.TypeOfZone == (int)ZoneTypeEnum.ZoneWithNonSeatmapTickets)
                {
                    if (zoneEvents != null && zoneEvents.TryGetValue(zone.Id, out var zoneEvent))
                    {
                        foreach (var ze in zoneEvent)
                        {
                            if( ze.TicketTypeId.HasValue)
                            {
                                // Only ticket types already in TicketTypes are offered; zone
                                // events for other ticket types are skipped.
                                var ttVM = _ticketBookingViewModel.TicketTypes.FirstOrDefault(tt => tt.Id == ze.TicketTypeId.Value);
                                if (ttVM != null)
                                {
                                    var maximumTicketProOrder = Math.Min(ttVM?.MaximumTicketsProOrder ?? 0, _ticketBookingViewModel.SelectedEvent.MaximumTicketsProOrder);
                                    if (_ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes.FirstOrDefault(tt => tt.Id == ze.TicketTypeId) == null)
                                        _ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes.Add(new NonSeatMapTicketTypeViewModel(ttVM, zone.Id, maximumTicketProOrder));
                                }
                            }
                        }

                    }
                    // The collection is replaced by a new one sorted by SortOrder. This runs after
                    // each quantity zone, so the final order covers all such zones.
                    if (_ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes != null && _ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes.Count > 0)
                    {
                        _ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes = new ObservableCollection<NonSeatMapTicketTypeViewModel>(_ticketBookingViewModel.Seatmap.NonSeatMapTicketTypes.OrderBy(tt => tt.SortOrder));
                    }
                }
                else
                {
                    // Seat zones keep the order in which the business logic returned them.
                    _ticketBookingViewModel.Seatmap.Zones.Add(new ZoneViewModel(zone));
                }
            }
            // When every zone is sold by quantity, no seat zone is selected, and no seats, map
            // size or timer are set up.
            if (_ticketBookingViewModel.Seatmap.Zones.Count == 0)
            {
                return;
            }

            // The first seat zone is selected by default. Seats are then bound for every zone, but
            // the size is taken from the selected zone.
            _ticketBookingViewModel.Seatmap.SelectedZone = _ticketBookingViewModel.Seatmap.Zones[0];
            _ticketBookingViewModel.Seatmap.SelectedZoneId = _ticketBookingViewModel.Seatmap.Zones[0].Id;

            BindSeatsOfZones();
            SetSeatmapWidthAndHeight();
            SetSeatmapPosition();
        }
        /// <summary>
        /// For each seat zone, loads the seats for the selected event and moves them so no
        /// coordinate is negative. It builds each seat's view model with its ticket type color,
        /// tooltip and status color, then adds the zone's shapes with the same offsets.
        /// </summary>
        private void BindSeatsOfZones()
        {
            foreach (var zone in _ticketBookingViewModel.Seatmap.Zones)
            {
                zone.Seats = new ObservableCollection<SeatViewModel>();
                // The resource strings are read once per zone and reused in every seat tooltip.
                var rowResource = _resourceManager.GetString("Row");
                var ticketTypeResource = _resourceManager.GetString("TicketType");
                var seatStatusResource = _resourceManager.GetString("Status");
                var seatNumberResource = _resourceManager.GetString("SeatNumber");
                var idResource = _resourceManager.GetString("Id");

                var seats = _seatBusinessLogic.GetSeatsOfZone(zone.Id, _ticketBookingViewModel.SelectedEvent.Id);
                if (seats == null || seats.Seats?.Count == 0)
                {
                    // This continue skips only the zone without seats; later zones still get
                    // their seats bound.
                    continue;
                }
                // Min over Seats needs at least one seat. The guard above skips an empty
                // list, but a null Seats list passes that check and would fail here.
                int orginalMinX = seats.Seats.Min(s => s.CoordinateX);
                int orginalMinY = seats.Seats.Min(s => s.CoordinateY);
                foreach (var seat in seats.Seats)
                {
                    var seatTicketTypeIds = seat.TicketTypes.Select(tt => tt.Id).ToList();
                    // The tooltip lists every bound ticket type of the seat, while the color uses
                    // only the first one.
                    var seatTicketTypes = _ticketBookingViewModel.TicketTypes.Where(tt => seatTicketTypeIds.Contains(tt.Id)).ToList();
                    var firstSeatTicketTypeId = seatTicketTypeIds.FirstOrDefault();
                    // A seat with no ticket types gets id 0 from FirstOrDefault. Unless 0 is a key
                    // in _ticketTypes, it finds nothing and the default color is used.
                    var seatTicketType = _ticketTypes.ContainsKey(firstSeatTicketTypeId) ? _ticketTypes[firstSeatTicketTypeId] : null;
                    var statusColor = GetSeatStatusColor((SeatStatusEnum)seat.SeatStatus);
                    var toolTipText = rowResource + ": " + seat.RowName + " \n"
                                    + seatNumberResource + ": " + seat.SeatNumber + " \n"
                                    + idResource + ": " + seat.Id.ToString() + " \n"
                                    + ticketTypeResource + ": " + (seatTicketTypes.Count > 0 ? string.Join(", ", seatTicketTypes.Select(tt => tt.Name).ToArray()) : "") + " \n"
                                    + seatStatusResource + ": " + GetSeatStatusText((SeatStatusEnum)seat.SeatStatus);
                    // Example: with a minimum X of -30, a seat at X -30 moves to 0 and a seat at
                    // 20 moves to 50. A minimum of 0 or more leaves the coordinates unchanged.
                    seat.CoordinateY = orginalMinY < 0 ? seat.CoordinateY + -1 * orginalMinY : seat.CoordinateY;
                    seat.CoordinateX = orginalMinX < 0 ? seat.CoordinateX + -1 * orginalMinX : seat.CoordinateX;

                    // An empty color code uses _defaultSeatColor. Otherwise BrushConverter parses
                    // the code, which can be a hex value such as "#FF0000" or a named color.
                    SolidColorBrush firstSeatTicketTypeColor = string.IsNullOrEmpty(seatTicketType?.ColorCode)
                        ? _defaultSeatColor
                        : (SolidColorBrush)new BrushConverter().ConvertFromString(seatTicketType.ColorCode);
                    zone.Seats.Add(new SeatViewModel(
                        seat: seat,
                        selectedZone: zone,
                        seatColor: firstSeatTicketTypeColor,
                        seatTicketTypeIds: seatTicketTypeIds,
                        tooltipText: toolTipText,
                        statusColor: statusColor));
                }
                if (zone.SeatMapShapesZone?.Count > 0)
                {
                    foreach (var item in zone.SeatMapShapesZone)
                    {
                        // Shapes are given the same original minimums that shifted the seats, so
                        // both can be placed with the same offset.
                        zone.Seats.Add(new SeatViewModel(item, zone, orginalMinX, orginalMinY));
                    }
                }
            }
        }
        /// <summary>
        /// Sizes the map from the selected zone. A background image with a positive size uses that
        /// size; otherwise the largest seat coordinate plus a 50 margin is used, so a maximum X of
        /// 700 gives a width of 750. Width and height are chosen separately.
        /// </summary>
        private void SetSeatmapWidthAndHeight()
        {
            var selectedZone = _ticketBookingViewModel.Seatmap.SelectedZone;
            if (selectedZone == null || selectedZone.Seats.Count <= 0)
            {
                return;
            }

            _ticketBookingViewModel.Seatmap.SeatmapWidth = !string.IsNullOrEmpty(selectedZone.BackgroundImageUrl) && selectedZone.BackgroundImageWidth > 0 ? selectedZone.BackgroundImageWidth : selectedZone.Seats.Max(s => s.XCoordinate) + 50;
            _ticketBookingViewModel.Seatmap.SeatmapHeight = !string.IsNullOrEmpty(selectedZone.BackgroundImageUrl) && selectedZone.BackgroundImageHeight > 0 ? selectedZone.BackgroundImageHeight : selectedZone.Seats.Max(s => s.YCoordinate) + 50;

            // The old timer is stopped before a new one replaces the field, so the old timer stops
            // calling UpdateSeatStatuses.
            _updateSeatStatusesTimer?.Stop();
            SetUpdateSeatStatusesTimer();
            _updateSeatStatusesTimer?.Start();
        }
        /// <summary>
        /// Creates a repeating 5000 ms timer that calls UpdateSeatStatuses. Setting Enabled already
        /// starts it. With no SynchronizingObject set, Elapsed is raised on a thread-pool thread,
        /// so UpdateSeatStatuses runs off the UI thread.
        /// </summary>
        private void SetUpdateSeatStatusesTimer()
        {
            _updateSeatStatusesTimer = new System.Timers.Timer(5000);
            _updateSeatStatusesTimer.Elapsed += (sender, e) => UpdateSeatStatuses();
            _updateSeatStatusesTimer.AutoReset = true;
            _updateSeatStatusesTimer.Enabled = true;
        }
    }
}
