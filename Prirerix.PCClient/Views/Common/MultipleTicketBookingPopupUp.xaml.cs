/*
 * Popup that asks how many tickets of one ticket type to add. ShowConfirmation stores the type id
 * and clears the count box. AddTickets, reached from the add button or the Enter key, reports the
 * type id and a positive count through AddTicketsButtonClick. Several input handlers keep the
 * count box to digits only and at most 35, by filtering keys, typed text and pasted text and by
 * clamping the result after each change.
 */
using System;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using Prirerix.PCClient.Views.PCClientEventArgs;

namespace Prirerix.PCClient.Views.Common
{
    public partial class MultipleTicketBookingPopupUp : Window
    {
        /// <summary>
        /// Matches any run of non-digit characters, so a match means the text is not purely
        /// numeric.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9]+");
        private int TicketTypeId { get; set; }
        public event EventHandler<TicketBookingEventArgs> AddTicketsButtonClick;
        public event EventHandler CancelButtonClick;

        public MultipleTicketBookingPopupUp()
        {
            this.InitializeComponent();
            Loaded += OnWindowLoaded;
        }

        #region popup setting
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            var screenWidth = SystemParameters.PrimaryScreenWidth;
            var popupWidth = Width;
            var leftPosition = (screenWidth - popupWidth) / 2;
            Left = leftPosition;
        }
        public void ShowConfirmation(int selectedTicketTypeId)
        {
            if (Application.Current.MainWindow != null)
            {
                Owner = Application.Current.MainWindow;
                Application.Current.MainWindow.Opacity = 0.7;
                Application.Current.MainWindow.IsEnabled = false;
            }
            this.txtTicketsCount.Text = string.Empty;
            this.TicketTypeId = selectedTicketTypeId;
            // Focus is cleared, then set on the count box at Input priority through the
            // dispatcher, so the request runs after Show has made the window visible.
            FocusManager.SetFocusedElement(this, null);
            this.Dispatcher.BeginInvoke(DispatcherPriority.Input,
                new Action(() => txtTicketsCount.Focus()));
            Show();
        }
        private void HidePopUp()
        {
            this.Hide();

            if (Application.Current.MainWindow == null)
            {
                return;
            }
            Application.Current.MainWindow.Opacity = 1;
            Application.Current.MainWindow.IsEnabled = true;
        }
        #endregion

        #region press button events
        private void BtnYes_OnClick(object sender, RoutedEventArgs e)
        {
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.HidePopUp();
        }

        /// <summary>
        /// The popup is hidden before anything is checked, so empty, unparsable or zero text closes
        /// it without raising an event; for example, "12" raises the event with the stored type id
        /// and 12.
        /// </summary>
        private void AddTickets()
        {
            this.HidePopUp();

            if (string.IsNullOrEmpty(txtTicketsCount.Text))
            {
                return;
            }

            if (int.TryParse(txtTicketsCount.Text, out var value))
            {
                if (value <= 0)
                {
                    this.HidePopUp();

                    return;
                }
                AddTicketsButtonClick?.Invoke(this, new TicketBookingEventArgs(this.TicketTypeId, value > 0 ? value : 0));
            }
        }
        private void BtnAddTickets_OnClick(object sender, RoutedEventArgs e)
        {
            AddTickets();
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.HidePopUp();
        }
        #endregion

        #region validate inputs
        private void TxtTicketsCount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
            else if (e.Key == Key.Enter)
            {
                AddTickets();
            }
        }

        private void TxtTicketsCount_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = _regex.IsMatch(e.Text);
        }

        /// <summary>
        /// Rejects a paste that is not string data, contains any non-digit, or is by itself a
        /// number above 35, such as "12a" or "50". A paste of "20" into a box already holding "3"
        /// is accepted, and TextChanged then clamps joined text such as "320" down.
        /// </summary>
        private void TxtTicketsCount_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var text = (string)e.DataObject.GetData(typeof(string));
                if (text != null && _regex.IsMatch(text))
                {
                    e.CancelCommand();
                }
                else if (text != null && int.TryParse(text, out var value) && value > 35)
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Clamps any parsed value above 35 to 35 and moves the caret to the end; typing "4" then
        /// "0" gives "40", which becomes "35" with the caret at 2.
        /// </summary>
        private void TxtTicketsCount_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (int.TryParse(txtTicketsCount.Text, out var value) && value > 35)
            {
                txtTicketsCount.Text = "35";
                txtTicketsCount.CaretIndex = txtTicketsCount.Text.Length;
            }
        }
        /// <summary>
        /// Sets the CurrencyAmount input scope, a hint to input methods such as the touch keyboard
        /// to offer a numeric layout.
        /// </summary>
        private void TxtTicketsCount_Loaded(object sender, RoutedEventArgs e)
        {
            InputScope scope = new InputScope();
            scope.Names.Add(new InputScopeName(InputScopeNameValue.CurrencyAmount));
            txtTicketsCount.InputScope = scope;
        }

        #endregion

    }
}
