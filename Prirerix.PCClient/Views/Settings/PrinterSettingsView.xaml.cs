/*
 * Lets the user choose the receipt, badge, cash register and ticket printers, a ticket template,
 * whether the Prirerix logo is hidden on tickets and receipts, ticket and receipt header images,
 * and manage badge layouts. The constructor fills the printer and template lists, and
 * BindPrinterSettings loads the stored settings into the shared _printerSettings object and the
 * view model; handlers that write to _printerSettings depend on it having run first. Each change
 * handler updates that object and saves the whole object at once. A picked header image is
 * previewed at once, then written to disk as JPEG on a BackgroundWorker while the window shows its
 * loading overlay.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Printing;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.Settings.PrinterSettings;
using Prirerix.PCClient.ViewModels.Extensions.PrinterSettings;
using Prirerix.PCClient.ViewModels.Settings.PrinterSettings;
using Prirerix.PCClient.Views.Common;
using Image = System.Drawing.Image;

namespace Prirerix.PCClient.Views.Settings;

public partial class PrinterSettingsView
{
    private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
    private readonly IBadgeSettingsBusinessLogic _badgeSettingsBusinessLogic;
    private readonly ILoginUserPCClientSettingsBusinessLogic _loginUserPCClientSettingsBusinessLogic;
    private readonly PrinterSettingsViewModel _printerSettingsViewModel;
    /// <summary>
    /// Supplies the ticket template descriptions, dialog titles and the confirmation messages,
    /// keyed by enum names or fixed keys.
    /// </summary>
    private readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(typeof(Prirerix.PCClient.Resources.Settings.PrinterSettings.PrinterSettings));
    /// <summary>
    /// One worker per header image; each hands off its Bitmap through the matching field, which the
    /// click handler fills and DoWork disposes and clears.
    /// </summary>
    private readonly BackgroundWorker _bgTicketImageWorker = new BackgroundWorker();
    private readonly BackgroundWorker _bgReceiptImageWorker = new BackgroundWorker();
    private Models.PrinterSettings _printerSettings;
    /// <summary>
    /// Lowercased once here and joined to file names by plain string concatenation, because
    /// Path.Combine with one argument adds no separator, so the configured value must end with a
    /// directory separator for the files to land inside the folder.
    /// </summary>
    private readonly string _templateImagePath;
    private Bitmap _ticketHeaderBitmap;
    private Bitmap _receiptHeaderBitmap;
    /// <summary>
    /// Resolved on the first Loaded event and used only for the loading overlay around image saves.
    /// </summary>
    private PCClientWindow _pcClientWindow;
    private readonly MsgBox _msgBox;

    /// <summary>
    /// Raised with 0 to create a new badge layout, or with a badge id to edit that layout.
    /// </summary>
    public event EventHandler<SingleParameterEventArgs> BadgeFieldEditClick;

    public PrinterSettingsView(IUserSettingBusinessLogic userSettingBusinessLogic,
        ILoginUserPCClientSettingsBusinessLogic loginUserPCClientSettingsBusinessLogic,
        IBadgeSettingsBusinessLogic badgeSettingsBusinessLogic)
    {
        InitializeComponent();

        _userSettingBusinessLogic = userSettingBusinessLogic;
        _loginUserPCClientSettingsBusinessLogic = loginUserPCClientSettingsBusinessLogic;
        _badgeSettingsBusinessLogic = badgeSettingsBusinessLogic;

        _printerSettingsViewModel = new PrinterSettingsViewModel();
        DataContext = _printerSettingsViewModel;

        // The TemplateImagePath key must exist in appSettings, since ToLower is called directly on
        // the result.
        _templateImagePath = ConfigurationManager.AppSettings.Get("TemplateImagePath").ToLower();
        _msgBox = MsgBox.Instance;

        _bgTicketImageWorker.DoWork += BgTicketImageWorker_DoWork;
        _bgTicketImageWorker.RunWorkerCompleted += BgTicketImageWorker_RunWorkerCompleted;

        _bgReceiptImageWorker.DoWork += BgReceiptImageWorker_DoWork;
        _bgReceiptImageWorker.RunWorkerCompleted += BgReceiptImageWorker_RunWorkerCompleted;

        // Printers and templates do not depend on the user's settings, so they are bound once
        // here; the stored values come later through BindPrinterSettings.
        BindPrinters();
        BindTicketTemplates();
    }
    
    public void  BindPrinterSettings()
    {
        // A null result falls back to a default object, so the change handlers always have an
        // object to write to.
        _printerSettings = _userSettingBusinessLogic.GetPrinterSettings() ?? new Models.PrinterSettings();
        _printerSettingsViewModel.MapLoginUserPCClientSetting(_printerSettings);

        // The stored value is only a file name, joined to the template folder; a null or empty
        // name leaves the preview empty.
        _printerSettingsViewModel.TicketHeaderImage =
            !string.IsNullOrEmpty(_printerSettings.TicketHeaderImage)
            ? ImageHelper.GetImageFromFile(_templateImagePath + _printerSettings.TicketHeaderImage)
            : null;

        _printerSettingsViewModel.ReceiptHeaderImage =
            !string.IsNullOrEmpty(_printerSettings.ReceiptHeaderImage)
                ? ImageHelper.GetImageFromFile(_templateImagePath + _printerSettings.ReceiptHeaderImage)
                : null;
        // Runs after the settings are mapped into the view model because BindBadges reads
        // BadgeSettingsId from the view model to mark the default layout.
        BindBadges();
    }
    
    private void CmbReceiptPrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A null selection (nothing selected) returns early so the stored printer is not
        // overwritten with an empty value.
        if (cmbReceiptPrinter.SelectedValue == null)
        {
            return;
        }
        
        _printerSettings.ReceiptPrinter = cmbReceiptPrinter.SelectedValue.ToString();
        SavePrinterSettings();
    }
    
    private void CmbTicketTemplate_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (cmbTicketTemplate.SelectedValue == null)
        {
            return;
        }
        
        // The cast assumes the selected value is a boxed int, such as TicketTemplateViewModel.Id,
        // which holds the enum's numeric value.
        _printerSettings.TicketTemplate = (int)cmbTicketTemplate.SelectedValue;
        SavePrinterSettings();
    }
    
    private void CmbBadgePrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (cmbBadgePrinter.SelectedValue == null)
        {
            return;
        }
        
        _printerSettings.BadgePrinter = cmbBadgePrinter.SelectedValue.ToString();
        SavePrinterSettings();
    }
    
    private void CmbCashRegister_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (cmbCashRegisterPrinter.SelectedValue == null)
        {
            return;
        }
        
        _printerSettings.CashRegisterPrinter = cmbCashRegisterPrinter.SelectedValue.ToString();
        SavePrinterSettings();
    }
    
    private void CmbTicketPrinter_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (cmbTicketPrinter.SelectedValue == null)
        {
            return;
        }
        
        _printerSettings.TicketPrinter = cmbTicketPrinter.SelectedValue.ToString();
        SavePrinterSettings();
    }

    /// <summary>
    /// Persists the entire settings object, not just the changed field; every handler calls this
    /// right after changing one property.
    /// </summary>
    private void SavePrinterSettings()
    {
        _userSettingBusinessLogic.SetPrinterSettings(_printerSettings);
    }

    private void BindPrinters()
    {
        _printerSettingsViewModel.Printers = new ObservableCollection<PrinterViewModel>();
        // Lists local printers and network printer connections known to this machine.
        var server = new LocalPrintServer();
        var queues =
            server.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections });
        foreach (var q in queues)
        {
            var item = new PrinterViewModel()
            {
                PrinterName = q.Name,
                IsDefaultPrinter = q.Name == server.DefaultPrintQueue.Name
            };
            _printerSettingsViewModel.Printers.Add(item);
        }
        server.Dispose();
    }
    
    private void BindTicketTemplates()
    {
        _printerSettingsViewModel.TicketTemplates = new ObservableCollection<TicketTemplateViewModel>();

        // Adds one entry per enum value, with Id as the numeric value and the description looked
        // up in the resources using the enum member's name as the key; a missing key yields a null
        // description.
        foreach (var enumItem in Enum.GetValues(typeof(PcClientTicketTemplateEnum)))
        {
            var id = (int)enumItem;
            var description = _resourceManager.GetString(enumItem.ToString());
           
            var tickeTemplate = new TicketTemplateViewModel()
            {
                Id = id,
                Description = description!
            };

            _printerSettingsViewModel.TicketTemplates.Add(tickeTemplate);
        }
    }

    private void BindBadges()
    {
        // An organizer id of 0 means none is selected, so the badge list is left as it is.
        var organizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
        if (organizerId == 0)
            return;

        var badges = _badgeSettingsBusinessLogic.GetBadgeSettingsByOrganizerId(organizerId);
        if (badges == null || badges.Count == 0)
        {
            return;
        }

        // A new collection is built on each call, so calling this again after choosing a default
        // refreshes every IsDefaultBadgeSettings flag.
        _printerSettingsViewModel.Badges = new ObservableCollection<BadgeViewModel>();

        foreach (var badge in badges)
        {
            // SettingsText holds JSON; the JSON literal null gives null details and so a null
            // Name, while malformed JSON makes Deserialize throw.
            var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(badge.SettingsText);

            _printerSettingsViewModel.Badges.Add(new BadgeViewModel()
            {
                Id = badge.Id,
                Name = badgeDetails?.Name,
                IsDefaultBadgeSettings = _printerSettingsViewModel.BadgeSettingsId==badge.Id
            });
        }
    }

    private void BtnDeleteTicketHeaderImage_OnClick(object sender, RoutedEventArgs e)
    {
        // Only the fixed file name is removed; if that file is absent, nothing changes, no setting
        // is saved and no message appears.
        var destPath = Path.Combine(_templateImagePath +  "ticketHeader.jpeg");
        if (File.Exists(destPath))
        {
            File.Delete(destPath);
            _printerSettingsViewModel.TicketHeaderImage = null;
            _printerSettings.TicketHeaderImage = null;
            SavePrinterSettings();
            _msgBox.ShowDialog(_resourceManager.GetString("TicketHeaderImageDeleted"));
        }
    }

    private void BtnDeleteReceiptHeaderImage_Click(object sender, RoutedEventArgs e)
    {
        var destPath = Path.Combine(_templateImagePath +  "receiptHeader.jpeg");
        if (File.Exists(destPath))
        {
            File.Delete(destPath);
            _printerSettingsViewModel.ReceiptHeaderImage = null;
            _printerSettings.ReceiptHeaderImage = null;
            SavePrinterSettings();
            _msgBox.ShowDialog(_resourceManager.GetString("ReceiptHeaderImageDeleted"));
        }
    }

    private void BtnAddReceiptHeaderImage_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Title = _resourceManager.GetString("SelectReceiptHeaderImage");
            openFileDialog.Filter =
                "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif";
            if (openFileDialog.ShowDialog() == true)
            {
                if (!Directory.Exists(_templateImagePath))
                    Directory.CreateDirectory(_templateImagePath);

                // The fixed file name is saved before the image is written; a new image replaces
                // the old one and is always stored as JPEG, whatever format was picked.
                _printerSettings.ReceiptHeaderImage = "receiptHeader.jpeg";
                SavePrinterSettings();

                // Kept in the field so the worker can save it; the preview is built from the same
                // Bitmap before the worker starts.
                _receiptHeaderBitmap = new(openFileDialog.FileName);
                _printerSettingsViewModel.ReceiptHeaderImage = ImageHelper.ConvertBitmap(_receiptHeaderBitmap);

                // The overlay is hidden again in the worker's RunWorkerCompleted handler.
                _pcClientWindow.ShowLoading();
                _bgReceiptImageWorker.RunWorkerAsync();
            }
        }
        catch
        {
            // Hides the overlay before rethrowing, so a failed load does not leave the window
            // blocked.
            _pcClientWindow.HideLoading();
            throw;
        }
    }

    private void BgReceiptImageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        _pcClientWindow.HideLoading();
    }

    /// <summary>
    /// Runs on a worker thread; if no bitmap is pending it does nothing, otherwise it replaces the
    /// file, then disposes the bitmap and clears the field.
    /// </summary>
    private void BgReceiptImageWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (_receiptHeaderBitmap == null)
            return;

        // The existing file is deleted first so Save writes a fresh file under the same name.
        if (File.Exists(Path.Combine(_templateImagePath +  "receiptHeader.jpeg")))
            File.Delete(Path.Combine(_templateImagePath +  "receiptHeader.jpeg"));

        _receiptHeaderBitmap.Save(Path.Combine(_templateImagePath +  "receiptHeader.jpeg"), System.Drawing.Imaging.ImageFormat.Jpeg);
        _receiptHeaderBitmap.Dispose();
        _receiptHeaderBitmap = null;
    }
    
    /// <summary>
    /// Follows the same sequence as the receipt image: save the file name, load and preview the
    /// Bitmap, then write it on the ticket worker.
    /// </summary>
    private void BtnAddTicketHeaderImage_OnClick(object sender, RoutedEventArgs e)
    {
        try{
            var openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Title = _resourceManager.GetString("SelectTicketHeaderImage");
            openFileDialog.Filter =
                "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif";
            if (openFileDialog.ShowDialog() == true)
            {
                if (!Directory.Exists(_templateImagePath))
                    Directory.CreateDirectory(_templateImagePath);

                _printerSettings.TicketHeaderImage = "ticketHeader.jpeg";
                SavePrinterSettings();

                _ticketHeaderBitmap = new Bitmap(openFileDialog.FileName);
                _printerSettingsViewModel.TicketHeaderImage = ImageHelper.ConvertBitmap(_ticketHeaderBitmap);

                _pcClientWindow.ShowLoading();
                _bgTicketImageWorker.RunWorkerAsync();
            }
        }
        catch
        {
            // Hides the overlay before rethrowing, so a failed load does not leave the window
            // blocked.
            _pcClientWindow.HideLoading();
            throw;
        }
    }

    private void BgTicketImageWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        _pcClientWindow.HideLoading();
    }

    /// <summary>
    /// Runs on a worker thread; if no bitmap is pending it does nothing, otherwise it deletes any
    /// existing file, saves the bitmap as JPEG, disposes it and clears the field.
    /// </summary>
    private void BgTicketImageWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (_ticketHeaderBitmap == null)
            return;

        if (File.Exists(Path.Combine(_templateImagePath + "ticketHeader.jpeg")))
            File.Delete(Path.Combine(_templateImagePath + "ticketHeader.jpeg"));

        _ticketHeaderBitmap.Save(Path.Combine(_templateImagePath +  "ticketHeader.jpeg"), System.Drawing.Imaging.ImageFormat.Jpeg);
        _ticketHeaderBitmap.Dispose();
        _ticketHeaderBitmap = null;
    }

    private void PrinterSettingsView_OnLoaded(object sender, RoutedEventArgs e)
    {
        // Window.GetWindow returns the hosting window; the as cast gives null if that window is
        // not a PCClientWindow.
        if (_pcClientWindow == null)
        {
            _pcClientWindow = Window.GetWindow(this) as PCClientWindow;
        }
    }

    private void ChbHidePrirerixLogoOnTicket_Click(object sender, RoutedEventArgs e)
    {
        // A three-state checkbox's null state is stored as false.
        _printerSettings.HidePrirerixLogoOnTicket = chbHidePrirerixLogoOnTicket.IsChecked ?? false;
        SavePrinterSettings();
    }

    private void ChbHidePrirerixLogoOnReceipt_Click(object sender, RoutedEventArgs e)
    {
        _printerSettings.HidePrirerixLogoOnReceipt = chbHidePrirerixLogoOnReceipt.IsChecked ?? false;
        SavePrinterSettings();
    }

    private void BtnAddBadgeLayout_OnClick(object sender, RoutedEventArgs e)
    {
        BadgeFieldEditClick?.Invoke(this, new(0));
    }

    private void DgBadges_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
    {

    }

    /// <summary>
    /// The button's DataContext is the row's BadgeViewModel; the delete is awaited before the row
    /// is removed, so the row stays if the delete throws.
    /// </summary>
    private async void BtnBadgeDelete_OnClick(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;
        if (button.DataContext is not BadgeViewModel badgeViewModel) 
            return;
        
        await _badgeSettingsBusinessLogic.DeleteBadgeSettings(badgeViewModel.Id);

        _printerSettingsViewModel.Badges.Remove(badgeViewModel);
        
        // If the deleted layout was the default, the stored id is reset to 0 so the settings no
        // longer point at it.
        if (_printerSettings.BadgeSettingsId==badgeViewModel.Id)
        {
            _printerSettings.BadgeSettingsId = 0;
            _printerSettings.BadgeSettingsId = 0;
            SavePrinterSettings();
        }

        // The resource text holds a {BadgeName} placeholder that is replaced by the badge's name.
        _msgBox.ShowDialog(
            _resourceManager.GetString("BadgeSettingsDeleted").Replace("{BadgeName}", badgeViewModel.Name));

    }

    private void BtnBadgeEdit_OnClick(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;

        if (button.DataContext is not BadgeViewModel badgeViewModel) 
            return;
        
        // Editing is left to whoever handles the event; the view only passes the badge id.
        BadgeFieldEditClick?.Invoke(this, new(badgeViewModel.Id));

    }

    private void BtnBadgeSelectAsDefault_OnClick(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;
        if (button.DataContext is not BadgeViewModel badgeViewModel) 
            return;

        // The view model is updated as well as the settings so that the BindBadges call below
        // marks the new default row.
        _printerSettingsViewModel.BadgeSettingsId = badgeViewModel.Id;
        _printerSettings.BadgeSettingsId = badgeViewModel.Id;
        
        SavePrinterSettings();

        BindBadges();
        
        _msgBox.ShowDialog(_resourceManager.GetString("SelectDefaultBadgeSettings").Replace("{BadgeName}",badgeViewModel.Name));
    }
}
