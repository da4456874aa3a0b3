/*
 * Handles the seat map and ticket type part of the booking view: zooming and saving the seat map
 * view, picking time slots, adding tickets by ticket type, building the extra field values shown
 * on each ticket, and showing the clear-basket prompt and loading overlay. Zoom handlers and the
 * saved position share `_scale`, which is applied to `gdSeats` as a layout transform. Ticket type
 * buttons work with a timer: a single click adds one ticket when the timer fires, while a double
 * click cancels the timer and opens a popup asking for a quantity. Every add path ends in
 * `AddTicketToOrder` with a ticket type id and a count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Newtonsoft.Json;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Utilities;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.TicketBooking;
using Prirerix.PCClient.Views.PCClientEventArgs;

namespace Prirerix.PCClient.Views.TicketBooking
{
    /// <summary>
    /// Interaction logic for TicketBookingView.xaml
    /// </summary>
    public partial class TicketBookingView : UserControl
    {
        /// <summary>
        /// Shrinks the seat grid by 0.1 per click, for example from 1.0 to 0.9; once the scale has
        /// fallen below 0.1, further clicks change nothing.
        /// </summary>
        private void BtnZoomOut_Click(object sender, RoutedEventArgs e)
        {
            if (_scale < 0.1)
                return;

            _scale -= 0.1;

            // A LayoutTransform, unlike a RenderTransform, changes the size the grid takes in
            // layout, so the surrounding scroll viewer's extent follows the zoom.
            gdSeats.LayoutTransform = new ScaleTransform(_scale, _scale);
        }

        /// <summary>
        /// Enlarges the seat grid by 0.1 per click. The limit is checked before the step, so a
        /// scale of 1.5 still grows once to 1.6, and only then do clicks stop.
        /// </summary>
        private void BtnZoomIn_Click(object sender, RoutedEventArgs e)
        {
            if (_scale > 1.5)
                return;

            _scale += 0.1;

            gdSeats.LayoutTransform = new ScaleTransform(_scale, _scale);
        }

        private async void CmbNonSeatMapTicketType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo box carries its ticket type id in Tag; without a Tag there is no type to
            // add to, so the selection is ignored.
            var cmbNumberOfTickets = (ComboBox)sender;
            if (cmbNumberOfTickets.Tag == null)
                return;

            // Example: SelectedValue 5 with 3 tickets of this type already in `_localOrder` gives
            // 2 to add. A lower selection gives a negative count, which is passed on unchanged. A
            // missing order or ticket list counts as 0.
            var ticketTypeId = Convert.ToInt32(cmbNumberOfTickets.Tag);
            // SelectedValue is the requested total for that type, so only the difference to the
            // tickets of that type already in the order is added.
            var numberOfTickets = Convert.ToInt32(cmbNumberOfTickets.SelectedValue) - (_localOrder?.LocalTickets?.Count(lt => lt.TicketTypeId == ticketTypeId) ?? 0);

            await AddTicketToOrder(ticketTypeId, null, null, numberOfTickets);
        }

        private void DgTimeSlotSelection_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // A cleared selection, or no selected event, leaves the current time slot untouched.
            var timeSlot = (TimeSlotDefinitionViewModel)dgTimeSlotSelection.SelectedItem;
            if (timeSlot == null)
                return;

            // check timeslot is valid
            if (_ticketBookingViewModel.SelectedEvent == null)
                return;

            // The slot's end time is added to the event's date at midnight. For an event on a
            // given day with ToTime 14:00, checking at 15:00 that day finds the slot past; a slot
            // that has started but not ended still counts as current.
            var timeSlotDate = _ticketBookingViewModel.SelectedEvent.EventDate.Date + timeSlot.ToTime;
            if (timeSlotDate < DateTime.Now)
            {
                // A past slot is not selected directly. Its id is kept in a field and the user is
                // asked to confirm, with the slot's display string put into the message.
                _selectedPastTimeSlotDefinitionId = timeSlot.Id;
                _pastTimeSlotConfirmationPopupUp.ShowConfirmation(_resourceManager.GetString("PastTimeSlotHeader"), string.Format(_resourceManager.GetString("PastTimeSlotMessage"), timeSlot.TimeSlotString));
            }
            else
            {
                // The slot must be set on the view model before `BindSelectedTicketTypes` runs, so
                // the ticket types are bound for the new slot.
                _ticketBookingViewModel.SelectedTimeSlot = timeSlot;
                BindSelectedTicketTypes();
            }
        }

        /// <summary>
        /// Resets the selection to a new empty slot and an empty ticket type list, rather than
        /// null, so nothing stays bound from the previous slot.
        /// </summary>
        private void BtnSwitchTimeSlot_Click(object sender, RoutedEventArgs e)
        {
            _ticketBookingViewModel.SelectedTimeSlot = new TimeSlotDefinitionViewModel();
            _ticketBookingViewModel.TicketTypes = new System.Collections.ObjectModel.ObservableCollection<TicketTypeViewModel>();
        }

        /// <summary>
        /// Unlike the data grid handler, this single-ticket combo box applies any chosen slot
        /// without checking whether its time is past.
        /// </summary>
        private void CmbSingleTicketTimeSlots_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var timeSlot = (TimeSlotDefinitionViewModel)cmbSingleTicketTimeSlots.SelectedItem;
            if (timeSlot == null)
                return;

            _ticketBookingViewModel.SelectedTimeSlot = timeSlot;
            BindSelectedTicketTypes();
        }

        private void BtnSaveSeatmapPosition_OnClick(object sender, RoutedEventArgs e)
        {
            // The position is stored as "vertical,horizontal,scale". `SetSeatmapPosition` splits
            // on commas and reads the parts in that order, so both methods must keep the same
            // order.
            var verticalOffset = svSeatMap.VerticalOffset;
            var horizontalOffset = svSeatMap.HorizontalOffset;

            var seatmapPosition = verticalOffset + "," + horizontalOffset + "," +
                                 _scale;

            // The setting is keyed by the selected event's id, so each event keeps its own seat
            // map position; a selected event is required here.
            _userSettingBusinessLogic.SetSeatMapPositionForEvent(_ticketBookingViewModel.SelectedEvent.Id, seatmapPosition);

            _msgBox.ShowDialog(_resourceManager.GetString("SeatmapPositionSaved"));
        }

        /// <summary>
        /// Restores the scroll offsets and zoom saved for the selected event. Nothing changes when
        /// no setting exists or when the stored text does not split into exactly three parts.
        /// </summary>
        private void SetSeatmapPosition()
        {
            var seatmapPosition = _userSettingBusinessLogic.GetSeatMapPositionForEvent(_ticketBookingViewModel.SelectedEvent.Id);
            if (string.IsNullOrEmpty(seatmapPosition))
                return;

            var positionParts = seatmapPosition.Split(',');
            if (positionParts.Length != 3)
                return;

            svSeatMap.ScrollToVerticalOffset(Convert.ToDouble(positionParts[0]));
            svSeatMap.ScrollToHorizontalOffset(Convert.ToDouble(positionParts[1]));

            // The saved scale replaces `_scale`, so later zoom clicks step from the restored value
            // instead of the previous one.
            _scale = Convert.ToDouble(positionParts[2]);
            gdSeats.LayoutTransform = new ScaleTransform(_scale, _scale);
        }

        /// <summary>
        /// The first half of click handling: remembers which ticket type was clicked and starts the
        /// timer. The ticket is added only when the timer fires without a double click in between.
        /// </summary>
        private void BtnTicketType_Click(object sender, RoutedEventArgs e)
        {
            _selectedTicketTypeIdToAddTicket = (int)((Button)sender).CommandParameter;

            // Clears the flag left by an earlier double click, so this click counts as a single
            // click unless a new double click sets it again.
            if (_isTicketTypeDoubleClick)
            {
                _isTicketTypeDoubleClick = false;
            }

            _ticketTypeDoubleClickTimer.Start();
        }

        /// <summary>
        /// A double click stops the pending timer before it fires, so no single ticket is added,
        /// and marks the click as a double click.
        /// </summary>
        private void BtnTicketType_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _ticketTypeDoubleClickTimer.Stop();

            _selectedTicketTypeIdToAddTicket = (int)((Button)sender).CommandParameter;
            _isTicketTypeDoubleClick = true;

            // The flag was just set, so in effect only the id check decides: the quantity popup
            // opens only for a positive ticket type id.
            if (_isTicketTypeDoubleClick && _selectedTicketTypeIdToAddTicket > 0)
            {
                _multipleTicketsAddingPopup.ShowConfirmation(_selectedTicketTypeIdToAddTicket);
            }
        }

        /// <summary>
        /// Creates an empty order view model on first use, then adds one ticket of the given type.
        /// An id not in the current ticket type list is ignored without a message.
        /// </summary>
        private async Task AddOneTicketToOrder(int selectedTicketTypeId)
        {
            _ticketBookingViewModel.Order ??= new OrderViewModel();

            var ticketType = _ticketBookingViewModel.TicketTypes.FirstOrDefault(tt => tt.Id == selectedTicketTypeId);
            if (ticketType == null)
                return;

            await AddTicketToOrder(ticketType.Id, null, null, 1);
        }

        [SuppressMessage("ReSharper", "AsyncVoidMethod")]
        private async void TicketTypeDoubleClickTimer_Tick(object sender, EventArgs e)
        {
            _ticketTypeDoubleClickTimer.Stop();

            // if user clicked on a valid button do not open popup.
            if (!_isTicketTypeDoubleClick && _selectedTicketTypeIdToAddTicket > 0)
            {
                await AddOneTicketToOrder(_selectedTicketTypeIdToAddTicket);
            }
        }

        [SuppressMessage("ReSharper", "AsyncVoidMethod")]
        private async void MultipleTicketsAddingPopup_AddTicketsButtonClick(object sender, TicketBookingEventArgs ticketBookingEventArgs)
        {
            _ticketBookingViewModel.Order ??= new OrderViewModel();

            var ticketType = _ticketBookingViewModel.TicketTypes.FirstOrDefault(tt => tt.Id == ticketBookingEventArgs.TicketTypeId);
            if (ticketType == null)
                return;

            var ticketTypeId = ticketType.Id;
            var ticketQuantity = ticketBookingEventArgs.TicketQuantity;
            await AddTicketToOrder(ticketTypeId, null, null, ticketQuantity);
        }

        /// <summary>
        /// Merges the already mapped Additional fields to tickets.
        /// Updates the order directly and does not return anything.
        /// </summary>
        private void MapAdditionalFieldValuesToTicketType()
        {
            // add additional ticket type infos to order
            foreach (var localTicket in _localOrder.LocalTickets)
            {
                // Ticket types of tickets already added are looked up by id; a ticket whose type
                // is not in that dictionary gets no extra fields.
                var ticketType = _addedTicketsTicketTypes.ContainsKey(localTicket.TicketTypeId) ? _addedTicketsTicketTypes[localTicket.TicketTypeId] : null;

                // find vm Ticket to set AdditionalFields
                var vmTicket = _ticketBookingViewModel.Order?.Tickets?.FirstOrDefault(t => t.Id == localTicket.Id);

                // set default value to empty
                if (vmTicket != null)
                    vmTicket.AdditionalFieldValues = [];

                // if order does not exist, we are on new customer flow
                if (ticketType != null && vmTicket != null && ticketType.AdditionalFields != null && ticketType.AdditionalFields != null)
                {

                    // get all additional fields
                    var additionalTicketTypeFields = JsonConvert.DeserializeObject<IList<AdditionalTicketTypeField>>(ticketType.AdditionalFields) ?? [];

                    // add additional info into alert popup additional info
                    foreach (var field in additionalTicketTypeFields)
                    {
                        // only consider Mandatory fields
                        if (field.IsMandatory)
                        {
                            // map only mandatory fields
                            if (field.SaveToField != null)
                            {
                                // The title is looked up by `_selectedLanguageId`. When no title
                                // exists for that language the label is just ": ".
                                var title = "";
                                var addInfo = new AdditionalFieldValueViewModel();
                                if (field.Title.ContainsKey(_selectedLanguageId))
                                {
                                    title = field.Title[_selectedLanguageId];
                                }
                                addInfo.Title = title + ": ";

                                // set value
                                switch (field.SaveToField)
                                {
                                    // Each SaveToField value reads the ticket property with the
                                    // same name. Enum values without a case get an empty value and
                                    // are dropped below.
                                    case TicketFieldEnum.Option1:
                                        addInfo.FieldValue = localTicket.Option1;
                                        break;
                                    case TicketFieldEnum.Option2:
                                        addInfo.FieldValue = localTicket.Option2;
                                        break;
                                    case TicketFieldEnum.Option3:
                                        addInfo.FieldValue = localTicket.Option3;
                                        break;
                                    case TicketFieldEnum.Option4:
                                        addInfo.FieldValue = localTicket.Option4;
                                        break;
                                    case TicketFieldEnum.Option5:
                                        addInfo.FieldValue = localTicket.Option5;
                                        break;
                                    case TicketFieldEnum.Option6:
                                        addInfo.FieldValue = localTicket.Option6;
                                        break;
                                    case TicketFieldEnum.Option7:
                                        addInfo.FieldValue = localTicket.Option7;
                                        break;
                                    case TicketFieldEnum.Option8:
                                        addInfo.FieldValue = localTicket.Option8;
                                        break;
                                    case TicketFieldEnum.Option9:
                                        addInfo.FieldValue = localTicket.Option9;
                                        break;
                                    case TicketFieldEnum.Option10:
                                        addInfo.FieldValue = localTicket.Option10;
                                        break;
                                    case TicketFieldEnum.Option11:
                                        addInfo.FieldValue = localTicket.Option11;
                                        break;
                                    case TicketFieldEnum.Option12:
                                        addInfo.FieldValue = localTicket.Option12;
                                        break;
                                    case TicketFieldEnum.Option13:
                                        addInfo.FieldValue = localTicket.Option13;
                                        break;
                                    case TicketFieldEnum.Option14:
                                        addInfo.FieldValue = localTicket.Option14;
                                        break;
                                    case TicketFieldEnum.Option15:
                                        addInfo.FieldValue = localTicket.Option15;
                                        break;
                                    case TicketFieldEnum.Option16:
                                        addInfo.FieldValue = localTicket.Option16;
                                        break;
                                    case TicketFieldEnum.Option17:
                                        addInfo.FieldValue = localTicket.Option17;
                                        break;
                                    case TicketFieldEnum.Option18:
                                        addInfo.FieldValue = localTicket.Option18;
                                        break;
                                    case TicketFieldEnum.Option19:
                                        addInfo.FieldValue = localTicket.Option19;
                                        break;
                                    case TicketFieldEnum.Option20:
                                        addInfo.FieldValue = localTicket.Option20;
                                        break;
                                    case TicketFieldEnum.Salutation:
                                        addInfo.FieldValue = localTicket.Salutation;
                                        break;
                                    case TicketFieldEnum.FirstName:
                                        addInfo.FieldValue = localTicket.FirstName;
                                        break;
                                    case TicketFieldEnum.LastName:
                                        addInfo.FieldValue = localTicket.LastName;
                                        break;
                                    case TicketFieldEnum.Company:
                                        addInfo.FieldValue = localTicket.Company;
                                        break;
                                    case TicketFieldEnum.BirthDate:
                                        addInfo.FieldValue = localTicket.BirthDate;
                                        break;
                                    case TicketFieldEnum.Street:
                                        addInfo.FieldValue = localTicket.Street;
                                        break;
                                    case TicketFieldEnum.City:
                                        addInfo.FieldValue = localTicket.City;
                                        break;
                                    case TicketFieldEnum.PostCode:
                                        addInfo.FieldValue = localTicket.PostCode;
                                        break;
                                    case TicketFieldEnum.Phone:
                                        addInfo.FieldValue = localTicket.Phone;
                                        break;
                                    case TicketFieldEnum.Email:
                                        addInfo.FieldValue = localTicket.Email;
                                        break;
                                    default:
                                        addInfo.FieldValue = "";
                                        break;
                                }

                                // Only fields with a non-empty value on the ticket are shown, so a
                                // mandatory field the customer has not filled in yet adds no
                                // entry.
                                if (string.IsNullOrEmpty(addInfo.FieldValue) == false)
                                {
                                    vmTicket.AdditionalFieldValues.Add(addInfo);
                                }
                            }
                        }
                    }
                }
            }
        }
        #region Clear Tickets
        private void BtnClear_Click(object sender, RoutedEventArgs e)
        {
            // The confirmation is shown only when the order exists and has at least one ticket; an
            // empty or missing order makes the button do nothing.
            if (_ticketBookingViewModel.Order?.Tickets?.Count > 0)
            {
                _clearTicketsPopupUp.ShowConfirmation(_resourceManager.GetString("ClearBasketHeader"), _resourceManager.GetString("ClearBasketMessage"));
            }
        }
        #endregion
        #region loading status
        public void ShowLoading()
        {
            gdLoading.Visibility = Visibility.Visible;
        }

        public void HideLoading()
        {
            // Collapsed, unlike Hidden, also frees the overlay's space in layout.
            gdLoading.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
