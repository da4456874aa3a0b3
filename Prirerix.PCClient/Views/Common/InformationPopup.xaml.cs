using System.Windows;
using System.Windows.Controls;

namespace Prirerix.PCClient.Views.Common;

public partial class InformationPopup : Window
{
    private static InformationPopup _instance;
    public event EventHandler CancelButtonClick;

    public InformationPopup()
    {
        InitializeComponent();

        this.Loaded += OnWindowLoaded;
    }
    
    private void OnWindowLoaded(object sender, RoutedEventArgs e)
    {
        // Calculate the left position to center the window
        double screenWidth = SystemParameters.PrimaryScreenWidth;
        double windowWidth = this.Width;

        double left = (screenWidth - windowWidth) / 2;
        this.Left = left;
    }

    /// <summary>
    /// Lazy shared instance, not thread-safe; only for use on the UI thread.
    /// </summary>
    public static InformationPopup Instance => _instance ?? (_instance = new());

    /// <summary>
    /// Modeless despite its name; it shows and returns without waiting.
    /// </summary>
    public void ShowDialog(string msg)
    {
        txbMessage.Text = msg;

        if (Application.Current.MainWindow != null)
        {
            //Set the popup to be the top Window/TopMost Window object of the window collection
            this.Owner = Application.Current.MainWindow;
            //Change the oicture to semi-transparent
            Application.Current.MainWindow.Opacity = 0.7;
            //This disables/enables any inputs (mouse clicks etc) to the main window
            Application.Current.MainWindow.IsEnabled = false;
        }

        this.Show();
    }

    public void CloseDialog()
    {
        HidePopUp();
    }

    private void btnClose_Click(object sender, RoutedEventArgs e)
    {
        // X closes without raising CancelButtonClick.
        HidePopUp();
    }
    private void btnOk_Click(object sender, RoutedEventArgs e)
    {
        HidePopUp();
    }

    private void HidePopUp()
    {
        this.Hide();
        if (Application.Current.MainWindow == null)
            return;

        Application.Current.MainWindow.Opacity = 1;
        Application.Current.MainWindow.IsEnabled = true;
    }

    private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
    {
        HidePopUp();
        CancelButtonClick?.Invoke(this, EventArgs.Empty);
    }
}
