/*
 * Shows a reusable, self-closing message popup over the main window. The one shared instance takes
 * the text, dims the main window while visible and starts a timer whose tick hides it; the close
 * button hides it the same way. Hiding instead of closing keeps the window usable for later calls.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Prirerix.PCClient.Views.Common
{
    /// <summary>
    /// Interaction logic for AutoCloseMessageBox.xaml
    /// </summary>
    public partial class AutoCloseMessageBox
    {
        /// <summary>
        /// Created on first access through Instance and then shared by all callers.
        /// </summary>
        private static AutoCloseMessageBox _instance;
        private DispatcherTimer _timer;

        public AutoCloseMessageBox()
        {
            InitializeComponent();

            Loaded += OnWindowLoaded;
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            var systemWidth = SystemParameters.PrimaryScreenWidth;
            var width = Width;
            // Centres the popup horizontally on the primary screen; a screen width of 1920 and a
            // window width of 600 give a left of 660.
            var left = (systemWidth - width) / 2;
            Left = left;
        }

        public static AutoCloseMessageBox Instance => _instance ?? (_instance = new AutoCloseMessageBox());

        public void ShowDialog(string msg, int closeTimeSeconds = 3)
        {
            txbMessage.Text = msg;
            if (Application.Current.MainWindow != null)
            {
                // Make the main window transparent
                Owner = Application.Current.MainWindow;
                Application.Current.MainWindow.Opacity = 0.7;
            }

            Show();

            // Stops a timer left from an earlier call so it cannot hide this newer message early.
            _timer?.Stop();

            _timer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(closeTimeSeconds)
            };

            _timer.Tick += (sender, e) =>
            {
                _timer.Stop();
                HidePopUp();
            };

            _timer.Start();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            HidePopUp();
        }

        public void HidePopUp()
        {
            Hide();
            // Reset main window opacity
            if (Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.Opacity = 1;
            }
        }
    }
}
