/*
 * Popup for choosing an organizer from a searchable combo box, with the window as its own binding
 * source. Typing clears the selection and arms a 1.5-second timer. When the timer fires,
 * FillAutoComplete reloads Organizers for FilterText and opens the drop-down. The select button
 * stores the chosen organizer through the user-setting logic, clears event and ticket-type
 * selections when the organizer changes, raises HideOrganizerSelection, and stops, re-sets and
 * restarts each of the main window's sync timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Resources.OrganizerSelection;
using Prirerix.PCClient.ViewModels.OrganizerSelection;

namespace Prirerix.PCClient.Views.Common
{
    public partial class OrganizerSelectionPopupWindow : Window, System.ComponentModel.INotifyPropertyChanged
    {

        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly IOrganizerBusinessLogic _organizerBusinessLogic;
        private readonly MsgBox _msgBox;
        private readonly ResourceManager _resourceManager = new ResourceManager(typeof(OrganizerSelection));

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public event System.EventHandler HideOrganizerSelection;
        /// <summary>
        /// Starts with an empty handler so the timer callback can call Invoke without a null check;
        /// the constructor adds the handler that refills the list.
        /// </summary>
        private event System.EventHandler OrganizerComboboxIdled = (a, b) => { };

        /// <summary>
        /// Created on the first text change and reused afterwards, so repeated typing only
        /// reschedules this one timer.
        /// </summary>
        private System.Threading.Timer _waitingTimer;
        private IList<OrganizerSelectionViewModel> _organizers;
        private OrganizerSelectionViewModel _selectedOrganizer;
        private string _filterText;
        private bool _comboOpen;
        private bool _showCloseButton;

        #region properties
        public IList<OrganizerSelectionViewModel> Organizers
        {
            get => _organizers;
            set
            {
                _organizers = value;
                OnPropertyRaised("Organizers");
            }
        }

        public OrganizerSelectionViewModel SelectedOrganizer
        {
            get => _selectedOrganizer;
            set
            {
                _selectedOrganizer = value;
                OnPropertyRaised("SelectedOrganizer");
            }
        }
        public string FilterText
        {
            get => _filterText;
            set
            {
                _filterText = value;
                OnPropertyRaised("FilterText");
            }
        }

        public bool ComboOpen
        {
            get => _comboOpen;
            set
            {
                _comboOpen = value;
                OnPropertyRaised("ComboOpen");
            }
        }

        public bool ShowCloseButton
        {
            get => this._showCloseButton;
            set
            {
                this._showCloseButton = value;
                this.OnPropertyRaised("ShowCloseButton");
            }
        }
        #endregion

        #region constructor
        public OrganizerSelectionPopupWindow(IUserSettingBusinessLogic userSettingBusinessLogic,
            IOrganizerBusinessLogic organizerBusinessLogic)
        {
            InitializeComponent();
            Loaded += OnWindowLoaded;
            _userSettingBusinessLogic = userSettingBusinessLogic;
            _organizerBusinessLogic = organizerBusinessLogic;
            _msgBox = MsgBox.Instance;
            // The window is its own DataContext, so bindings against it read these properties, and
            // OnPropertyRaised keeps them current.
            DataContext = this;
            OrganizerComboboxIdled += OrganizerSelectionView_OrganizerComboboxIdled;
        }
        #endregion

        #region popup setting

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            var screenWidth = SystemParameters.PrimaryScreenWidth;
            var popupWidth = Width;
            var leftPosition = (screenWidth - popupWidth) / 2;
            Left = leftPosition;
        }

        /// <summary>
        /// Unlike the other popups here, this only dims the main window; it neither sets Owner nor
        /// disables the main window.
        /// </summary>
        public void ShowOrganizerSelection()
        {
            Show();
            if (Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.Opacity = 0.7;
            }
        }

        public void CloseOrganizerSelection()
        {
            Hide();
            if (Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.Opacity = 1;
            }
        }
        #endregion

        #region search autocomplete settings
        /// <summary>
        /// Queries with the current FilterText and replaces Organizers with a new list of view
        /// models, which raises one change notification for the whole list.
        /// </summary>
        public void FillAutoComplete()
        {
            var organizers = _organizerBusinessLogic.GetOrganizers(FilterText);
            Organizers = organizers.Select(o => new OrganizerSelectionViewModel(o)).ToList();
        }

        private void OrganizerSelectionView_OrganizerComboboxIdled(object sender, System.EventArgs e)
        {
            FillAutoComplete();
        }
        #endregion

        #region buttons settings
        private void BtnSelect_Click(object sender, RoutedEventArgs e)
        {
            if (cmbOrganizerAccount.SelectedItem != null)
            {
                var selectedOrganizer = (OrganizerSelectionViewModel)cmbOrganizerAccount.SelectedItem;
                
                var currentSelectedOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
                var window = (PCClientWindow)Application.Current.MainWindow;
                // A stored id of 0 or a different organizer invalidates the saved event and
                // ticket-type selections, so they are emptied and the top bar is rebound before
                // the new id is stored.
                if (currentSelectedOrganizerId == 0  || selectedOrganizer.Id != currentSelectedOrganizerId )
                {
                    _userSettingBusinessLogic.SetSelectedEventIds(new HashSet<int>());
                    _userSettingBusinessLogic.SetSelectedTicketTypeIds(new HashSet<int>());
                    window?.TopBarViewBinding();
                }
                _userSettingBusinessLogic.SetSelectedOrganizerId(selectedOrganizer.Id);
                HideOrganizerSelection?.Invoke(this, System.EventArgs.Empty);
                // Each of the five main-window timers is stopped, reconfigured by its Handle
                // method, then started, in that order; window is null when there is no main
                // window, and every step is then skipped.
                if (window != null)
                {
                    window.EventSyncTimer?.Stop();
                }

                window?.HandleSetSyncEventsTimer();
                if (window != null)
                {
                    window.EventSyncTimer?.Start();
                }

                if (window != null)
                {
                    window.EventCalculationDefinitionSyncTimer?.Stop();
                }
                
                window?.HandleSetSyncEventCalculationDefinitionTimer();
                if (window != null)
                {
                    window.EventCalculationDefinitionSyncTimer?.Start();
                }

                if (window != null)
                {
                    window.OrganizerByPointOfSaleSyncTimer?.Stop();
                }
                
                window?.HandleSetSyncOrganizerByPointOfSaleTimer();
                if (window != null)
                {
                    window.OrganizerByPointOfSaleSyncTimer?.Start();
                }

                if (window != null)
                {
                    window.DeliveryPaymentFeeTimer?.Stop();
                }
                
                window?.HandleSetSyncDeliveryPaymentFeeSyncTimer();
                if (window != null)
                {
                    window.DeliveryPaymentFeeTimer?.Start();
                }
                if (window != null)
                {
                    window.BadgeSettingsSyncTimer?.Stop();
                }
                window?.HandleSetSyncBadgeSettingsSyncTimer();
                if (window != null)
                {
                    window.BadgeSettingsSyncTimer?.Start();
                }

            }
            else
            {
                // Nothing is stored or raised when no item is selected; the shared MsgBox shows
                // the localized prompt instead.
                _msgBox.ShowDialog(_resourceManager.GetString("PleaseSelectOrganizer"));
            }
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            // Only the event is raised; this handler does not hide the window itself.
            HideOrganizerSelection?.Invoke(this, System.EventArgs.Empty);
        }

        #endregion

        #region events
        /// <summary>
        /// Bindings watch PropertyChanged by name, so each string passed here must match its
        /// property name exactly.
        /// </summary>
        private void OnPropertyRaised(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Debounces typing: while nothing is selected, each change pushes the callback 1500 ms
        /// further out. Once an organizer is selected, a dueTime of -1 cancels the pending call, so
        /// choosing an item does not start a new search. A period of -1 makes the callback fire at
        /// most once per scheduling.
        /// </summary>
        private void CmbOrganizerAccount_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (_waitingTimer == null)
            {
                _waitingTimer = new Timer((p) =>
                    {
                        OrganizerComboboxIdled.Invoke(this, System.EventArgs.Empty);
                        ComboOpen = true;
                    }
                );
            }
            _waitingTimer.Change(SelectedOrganizer == null ? 1500 : -1, -1);
        }

        /// <summary>
        /// Clearing the selection before a typed character lands makes SelectionChanged set
        /// SelectedOrganizer to null, so the TextChanged that follows arms the search timer.
        /// </summary>
        private void CmbOrganizerAccount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            cmbOrganizerAccount.SelectedItem = null;
        }

        private void CmbOrganizerAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedOrganizer = (OrganizerSelectionViewModel)cmbOrganizerAccount.SelectedItem;
        }
        #endregion
 
        /// <summary>
        /// Opens the drop-down on click only when a search has already loaded at least one
        /// organizer, so an empty list never pops open.
        /// </summary>
        private void CmbOrganizerAccount_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Organizers != null && Organizers.Count > 0)
            {
                cmbOrganizerAccount.IsDropDownOpen = true;
            }
        }
    }
}
