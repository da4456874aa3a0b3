/*
 * Password re-confirmation popup for the logged-in user. ShowPasswordConfirmation fills in the
 * email, dims and disables the main window, and shows this window. The entered password leaves
 * only through the ConfirmPasswordClick event. Confirm, Cancel and Close all go through HidePopUp,
 * which hides rather than closes, so the same instance can be shown again, and which re-enables
 * the main window.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prirerix.PCClient.Views.PCClientEventArgs;

namespace Prirerix.PCClient.Views.Common
{
    public partial class LoggedInUserConfirmationPopUp : Window
    {


        public event EventHandler<ConfirmUserPasswordEventArgs> ConfirmPasswordClick;
        public event EventHandler CancelButtonClick;

        public LoggedInUserConfirmationPopUp()
        {
            this.InitializeComponent();
            Loaded += OnWindowLoaded;
        }

        #region popup setting
        /// <summary>
        /// Centers the window horizontally only; for example, a 1920-wide primary screen and a
        /// Width of 600 give Left = (1920 - 600) / 2 = 660.
        /// </summary>
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            var screenWidth = SystemParameters.PrimaryScreenWidth;
            var popupWidth = Width;
            var leftPosition = (screenWidth - popupWidth) / 2;
            Left = leftPosition;
        }
        public void ShowPasswordConfirmation(string loggedInUserEmail)
        {
            if (Application.Current.MainWindow != null)
            {
                Owner = Application.Current.MainWindow;
                Application.Current.MainWindow.Opacity = 0.7;
                Application.Current.MainWindow.IsEnabled = false;
            }

            txbEmail.Text = loggedInUserEmail;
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
        /// <summary>
        /// Unlike the close button, cancel also notifies subscribers through CancelButtonClick,
        /// after the password has been cleared.
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.HidePopUp();
            pwdPassword.Clear();
            CancelButtonClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.HidePopUp();
            pwdPassword.Clear();
        }

        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {
            this.ConfirmPassword();
        }

        /// <summary>
        /// An empty password does nothing and leaves the popup open; otherwise subscribers receive
        /// the password before the box is cleared, so the clearing must stay after the event.
        /// </summary>
        private void ConfirmPassword()
        {
            if (string.IsNullOrEmpty(pwdPassword.Password))
            {
                return;
            }

            ConfirmPasswordClick?.Invoke(this,
                new ConfirmUserPasswordEventArgs(pwdPassword.Password));

            this.HidePopUp();

            pwdPassword.Clear();
        }
        private void PwdPassword_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.ConfirmPassword();
            }
        }
        #endregion
    }
}
