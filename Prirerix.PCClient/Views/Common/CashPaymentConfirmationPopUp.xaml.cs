using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Serilog;
using Prirerix.Common.ApiModels;
using Prirerix.Common.Model;
using Prirerix.PCClient.Views.PCClientEventArgs;

namespace Prirerix.PCClient.Views.Common;

public partial class CashPaymentConfirmationPopUp : Window
{
    public event EventHandler<CashPaymentEventArgs> ConfirmPaymentButtonClick;
    public event EventHandler CancelButtonClick;
    /// <summary>
    /// Set only by ShowConfirmation, so the window is reused for each sale.
    /// </summary>
    private decimal TotalAmount { get; set; }
    private decimal PaidAmount { get; set; }
    /// <summary>
    /// Paid minus total; negative while the cash is short, and Confirm stays disabled then.
    /// </summary>
    private decimal BalanceAmount { get; set; }
        
    public CashPaymentConfirmationPopUp()
    {
        InitializeComponent();
        this.Loaded += OnWindowLoaded;
    }

    private void OnWindowLoaded(object sender, RoutedEventArgs e)
    {
        // Calculate the left position to center the window
        double screenWidth = SystemParameters.PrimaryScreenWidth;
        double windowWidth = Width;

        // Centres horizontally on the primary screen only, using the declared width of 500. With a
        // 1920 wide screen, Left is (1920 - 500) / 2 = 710. Top is left alone.
        double left = (screenWidth - windowWidth) / 2;
        Left = left;
    }

    /// <summary>
    /// Shows the window modelessly; the main window is dimmed and disabled by hand and is restored
    /// only through HidePopUp.
    /// </summary>
    public void ShowConfirmation(decimal totalAmount)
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
        TotalAmount = totalAmount;
        PaidAmount = decimal.Zero;
        // Nothing has been paid yet, so a total of 12.50 starts with a balance of -12.50.
        BalanceAmount = TotalAmount * -1;
        txtPaidAmount.Text = "";
        txbTotalAmount.Text = TotalAmount.ToString("0.00");
        txbBalanceAmount.Text = BalanceAmount.ToString("0.00");
        // Re-arms the rule that the first Delete or Backspace wipes the whole value.
        _isTxtPaidAmountCleared = false;
        if (this.TotalAmount == 0.00M)
        {
            btnConfirm.IsEnabled = true;
        }
        else
        {
            btnConfirm.IsEnabled = false;
        }
        
        // A zero or negative total needs no cash, so the box is filled with the total and locked.
        // Zero has already enabled Confirm; a negative total only becomes confirmable through the
        // text-changed handler.
        if (TotalAmount <= decimal.Zero)
        {
            txtPaidAmount.Text = TotalAmount.ToString("0.00", CultureInfo.InvariantCulture);
            txtPaidAmount.IsEnabled = false;
            btnConfirm.Focus();
        }
        else
        {
            // Clear focus first
            FocusManager.SetFocusedElement(this, null);
    
            // Deferred to Input priority so focus and selection are applied after Show and layout,
            // not overwritten by them.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                txtPaidAmount.IsEnabled = true;
                txtPaidAmount.Focus();
                txtPaidAmount.SelectAll();
            }), DispatcherPriority.Input);
        }

        // Show rather than ShowDialog, so this call returns at once and the result arrives through
        // the events.
        this.Show();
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

    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
        HidePopUp();
        CancelButtonClick?.Invoke(this, EventArgs.Empty);
    }

    private void BtnClose_Click(object sender, RoutedEventArgs e)
    {
        HidePopUp();
        CancelButtonClick?.Invoke(this, EventArgs.Empty);
    }
    
    private void BtnConfirm_OnClick(object sender, RoutedEventArgs e)
    {
        ConfirmCashPayment();
    }

    /// <summary>
    /// Hides first, so an underpaid Enter press still closes the popup and raises no event.
    /// </summary>
    private void ConfirmCashPayment()
    {
        HidePopUp();
        if (PaidAmount < TotalAmount)
        {
            // If the amount of money paid is insufficient, nothing will be done.
            return;
        }
        // The balance passed on is the change due, and it is never negative here.
        ConfirmPaymentButtonClick?.Invoke(this, new CashPaymentEventArgs(TotalAmount, PaidAmount, BalanceAmount));
    }

    /// <summary>
    /// Restricts text input to only digits and one decimal point with up to 2 decimal places that can be typed into the text box.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TxtPaidAmount_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Allow only digits and at most one decimal point, and up to 2 decimal places
        // e.Text is the text that is to be typed into the text box.
        Regex regex = new Regex (@"^\d*\.?\d{0,2}$");
        // Each keystroke is checked on its own, so this limits characters, not the whole text. A
        // second '.' or a third decimal digit can still get through, and pasted text bypasses the
        // check.
        if (!regex.IsMatch(e.Text))
        {
            e.Handled = true;
            return;
        }
    
        TextBox textBox = sender as TextBox;
        
        // Ensure caret stays at end after new input
        if (textBox != null && textBox.Text.Length > 0)
        {
            // Appends at the end so the user cannot insert digits in the middle of the amount.
            textBox.CaretIndex = textBox.Text.Length;
        }
    }
    
    /// <summary>
    /// False means the next Delete or Backspace clears the whole field; after that, only the
    /// trailing character may be removed.
    /// </summary>
    private bool _isTxtPaidAmountCleared;

    /// <summary>
    /// Handles key presses to enforce rules for deletion, input positioning, and blocks the Space key
    /// within the txtPaidAmount TextBox by preventing unsupported key actions.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TxtPaidAmount_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Space)
        {
            e.Handled = true;
            return;
        }
        
        if (e.Key == Key.Delete || e.Key == Key.Back)
        {
            if (!_isTxtPaidAmountCleared)
            {
                if (txtPaidAmount.Text.Length > 0)
                {
                    // We want to delete whole value first before we can delete character by character
                    txtPaidAmount.Clear();
                    e.Handled = true; // Stop default deletion
                    return;
                }
            }
            else
            {
                
                // Once cleared, editing only happens at the end of the text. With a decimal point
                // present, a caret at or before the point blocks deletion entirely.
                int caretIndex = txtPaidAmount.CaretIndex;
                string text = txtPaidAmount.Text;

                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                
                // Only the last character may be deleted
                bool isDeletingLastCharacter = (caretIndex == text.Length || (caretIndex == text.Length - 1 && e.Key == Key.Delete));
                int decimalPointPosition = text.IndexOf('.');
                if(decimalPointPosition != -1)
                {
                    if (caretIndex <= decimalPointPosition || !isDeletingLastCharacter)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if (!isDeletingLastCharacter)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
        }
        else if (e.Key == Key.Enter)
        {
            // Enter confirms even while Confirm is disabled; ConfirmCashPayment's own check
            // rejects short payments.
            ConfirmCashPayment();
        }

    }
    
    /// <summary>
    /// Updates PaidAmount and BalanceAmount based on the user's input. Amounts are not updated
    /// if text input is not numeric.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TxtPaidAmount_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Text that cannot be parsed leaves the previous PaidAmount and BalanceAmount unchanged.
        string text = txtPaidAmount.Text;
        // When the removal of text in text box is by DELETE or BACKSPACE key, the text box value would 
        // initial cleared, perform cleanup from here to avoid having to handle deletion of each character.

        if (!_isTxtPaidAmountCleared && text == string.Empty)
        {
            _isTxtPaidAmountCleared = true;
        }

        if (string.IsNullOrEmpty(text))
        {
            PaidAmount = decimal.Zero;
            BalanceAmount = decimal.Zero - TotalAmount;
            txbBalanceAmount.Text = BalanceAmount.ToString("0.00");
        }
        else
        {
            if (decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal inputAmount))
            {
                PaidAmount = inputAmount;
                // 20 paid against 12.50 gives 7.50 change.
                BalanceAmount = inputAmount - TotalAmount;
                txbBalanceAmount.Text = BalanceAmount.ToString("0.00");
            }
        }
        
        if (BalanceAmount < decimal.Zero)
        {
            btnConfirm.IsEnabled = false;
        }
        else
        {
            btnConfirm.IsEnabled = true;
        }
    }
    
    /// <summary>
    /// Handles the GotFocus event for paying amount text box. Clears the selection range of existing text.
    /// This event is triggered when the user clicks or uses the keyboard to navigate into the text.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TxtPaidAmount_GotFocus(object sender, RoutedEventArgs e)
    {
        if (txtPaidAmount.Text.Length > 0)
        {
            // Clears the selection range
            txtPaidAmount.CaretIndex = txtPaidAmount.Text.Length;
        }
    }
    
    /// <summary>
    /// Handles the Loaded event for the PaidAmount text box. Set the input scope as CurrencyAmount, Sets the caret index to
    /// the end of the text.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TxtPaidAmount_Loaded(object sender, RoutedEventArgs e)
    {
        // Create new InputScope
        InputScope inputScope = new InputScope();
        InputScopeName inputScopeName = new InputScopeName();
        // Choose the primary input that you want the keyboard layout to appear.
        inputScopeName.NameValue = InputScopeNameValue.CurrencyAmount;
        inputScope.Names.Add(inputScopeName);

        // Only a hint to touch keyboards; it restricts nothing.
        txtPaidAmount.InputScope = inputScope;
        
        if (txtPaidAmount.Text.Length > 0)
        {
            // Clears the selection range
            txtPaidAmount.CaretIndex = txtPaidAmount.Text.Length;
        }
    }

    /// <summary>
    /// Handles the Exact Amount confirm button click event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnExactAmountConfirm_Click(object sender, RoutedEventArgs e)
    {
        HidePopUp();
        // Raises the event with paid equal to total and zero change, whatever was typed.
        ConfirmPaymentButtonClick?.Invoke(this, new CashPaymentEventArgs(TotalAmount, TotalAmount, 0));
    }
}
