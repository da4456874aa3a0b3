/*
 * Shared, lazily created message window: Instance builds one MsgBox on first use and every caller
 * reuses it, so ShowDialog overwrites any message already on screen. ShowDialog is modeless and
 * returns as soon as the window shows, and both buttons hide the window and restore the main
 * window's opacity and enabled state.
 */
using System.Windows;
using System.Windows.Controls;
using Prirerix.Common.Security;

namespace Prirerix.PCClient.Views.Common
{
    /// <summary>
    /// Interaction logic for MsgBox.xaml
    /// </summary>
    public partial class MsgBox : Window
    {
        #region singleton
        private static MsgBox _instance;
        public static MsgBox Instance => _instance ?? (_instance = new MsgBox());
        #endregion

        public MsgBox()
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
        /// <summary>
        /// This overload calls base.Show, not Window.ShowDialog, so the caller does not wait for OK
        /// to be pressed.
        /// </summary>
        public void ShowDialog(string msg)
        {
            txbMessage.Text = msg;
            if (Application.Current.MainWindow != null)
            {
                Owner = Application.Current.MainWindow;
                Application.Current.MainWindow.Opacity = 0.7;
                Application.Current.MainWindow.IsEnabled = false;
            }

            base.Show();
        }
        #endregion

        #region press button events
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.HidePopUp();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.HidePopUp();
        }
        #endregion

        /// <summary>
        /// Hide keeps the single instance alive; a closed WPF window cannot be shown again, so
        /// closing it would leave Instance pointing at an unusable window.
        /// </summary>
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

    }
}
