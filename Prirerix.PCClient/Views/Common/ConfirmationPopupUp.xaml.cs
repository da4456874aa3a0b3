using System.Windows;
using System.Windows.Controls;

namespace Prirerix.PCClient.Views.Common;

/// <summary>
/// Interaction logic for ConfirmationPopupUp.xaml
/// </summary>
public partial class ConfirmationPopupUp : Window
{
    /// <summary>
    /// Raised by the Yes button.
    /// </summary>
    public event EventHandler OkButtonClick;
    public event EventHandler NoButtonClick;

    public ConfirmationPopupUp()
    {
        InitializeComponent();
        this.Loaded += OnWindowLoaded;
    }

    /// <summary>
    /// Centres horizontally on the primary screen using the 450 width from the markup.
    /// </summary>
    private void OnWindowLoaded(object sender, RoutedEventArgs e)
    {
        // Calculate the left position to center the window
        double screenWidth = SystemParameters.PrimaryScreenWidth;
        double windowWidth = Width;

        double left = (screenWidth - windowWidth) / 2;
        Left = left;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Modeless: it returns at once, and the answer arrives through OkButtonClick or NoButtonClick.
    /// </summary>
    public void ShowConfirmation(string headerText, string questionText)
    {

        if (Application.Current.MainWindow != null)
        {
            //Set the popup to be the top Window/TopMost Window object of the window collection
            this.Owner = Application.Current.MainWindow;
            //Change the oicture to semi-transparent
            Application.Current.MainWindow.Opacity = 0.7;
            //This disables/enables any inputs (mouse clicks etc) to the main window
            Application.Current.MainWindow.IsEnabled = false;
        }
        txbHeader.Text = headerText;
        txbQuestion.Text = questionText;
        this.Show();
    }

    /// <summary>
    /// Clears the texts so a reused instance never shows an old question.
    /// </summary>
    private void HideConfirmation()
    {
        txbHeader.Text = "";
        txbQuestion.Text = "";
        this.Hide();
        if (Application.Current.MainWindow == null)
        {
            return;
        }

        Application.Current.MainWindow.Opacity = 1;
        Application.Current.MainWindow.IsEnabled = true;

    }

    private void BtnNo_OnClick(object sender, RoutedEventArgs e)
    {
        HideConfirmation();
        NoButtonClick?.Invoke(this, EventArgs.Empty);
    }

    private void BtnYes_OnClick(object sender, RoutedEventArgs e)
    {
        HideConfirmation();
        OkButtonClick?.Invoke(this, EventArgs.Empty);
    }

    private void btnClose_Click(object sender, RoutedEventArgs e)
    {
        // Closing with X raises neither event, so callers get no answer.
        HideConfirmation();
    }
}
