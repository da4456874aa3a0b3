/*
 * Lets the user type the text for a badge and print it. On Loaded it reads printer settings,
 * fetches the badge settings they point to and deserializes their JSON into BadgeDetails. It then
 * builds one labelled text box per non-QR-code field, each bound two-way to a
 * BadgeTextFieldViewModel in BadgeTextFields. Printing fetches the settings again, maps them with
 * the typed values into BadgeData, gets a document from the printer business logic and sends it to
 * the configured badge printer. Reset rebuilds the fields.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Text.Json;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Resources.BadgePrinting;
using Prirerix.PCClient.ViewModels.BadgePrinting;
using Prirerix.PCClient.ViewModels.Extensions.BadgePrinting;
using Prirerix.PCClient.Views.Common;
using Path = System.IO.Path;
using Prirerix.Common.Enumerations.Resources.BadgeFieldEnumDescriptions;

namespace Prirerix.PCClient.Views.BadgePrinting
{
    public partial class BadgePrintingView : UserControl
    {
        private readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(typeof(Prirerix.PCClient.Resources.BadgePrinting.BadgePrinting));

        /// <summary>
        /// Looked up by BadgeFieldEnum member name to label each input box.
        /// </summary>
        private readonly System.Resources.ResourceManager _badgeFieldEnumResourceManager = new System.Resources.ResourceManager(
            typeof(BadgeFieldEnumDescriptions)
        );
        
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly IBadgeSettingsBusinessLogic _badgeSettingsBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        /// <summary>
        /// Not readonly: it stays null until Loaded runs GetPrinterSettings, so a Print click
        /// before that shows the CheckPrinterSettings message.
        /// </summary>
        private PrinterSettings _printerSettings;
        private readonly MsgBox _msgBox;
        private readonly BadgePrintingViewModel _badgePrintingViewModel;
        private readonly Style _txbStyle;
        private readonly Style _txtStyle;

        public BadgePrintingView(
            IUserSettingBusinessLogic userSettingBusinessLogic,
            IBadgeSettingsBusinessLogic badgeSettingsBusinessLogic,
            IPrinterBusinessLogic printerBusinessLogic
        )
        {
            InitializeComponent();

            _userSettingBusinessLogic = userSettingBusinessLogic;
            _badgeSettingsBusinessLogic = badgeSettingsBusinessLogic;
            _printerBusinessLogic = printerBusinessLogic;

            _msgBox = MsgBox.Instance;

            _badgePrintingViewModel = new BadgePrintingViewModel();
            DataContext = _badgePrintingViewModel;

            // Must follow InitializeComponent, which loads the XAML resources; "as Style" yields
            // null if a key is missing or holds another type.
            _txbStyle = Resources["GreyFieldName"] as Style;
            _txtStyle = Resources["TextBoxField"] as Style;
        }

        private void BadgePrinting_Loaded(object sender, RoutedEventArgs e)
        {
            // Order matters: BindBadgePrintingView reads _printerSettings, which this call sets.
            GetPrinterSettings();
            
            BindBadgePrintingView();
        }

        private void GetPrinterSettings()
        {
            _printerSettings = _userSettingBusinessLogic.GetPrinterSettings();
        }

        private void BindBadgePrintingView()
        {
            // Clearing the panel and replacing BadgeTextFields first means every early return
            // below leaves no stale boxes or values, and any text typed before is dropped.
            svBadgeFields.Content = null;

            _badgePrintingViewModel.BadgeTextFields = new();

            // A BadgeSettingsId of 0 counts as unset, the same as a missing printer name.
            if (_printerSettings == null || string.IsNullOrEmpty(_printerSettings.BadgePrinter) || _printerSettings.BadgeSettingsId == 0)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckPrinterSettings"));
                return;
            }

            var badgeSettings = _badgeSettingsBusinessLogic.GetBadgeSettingsById(_printerSettings.BadgeSettingsId);

            // Missing badge settings end the build silently, with no message.
            if (badgeSettings == null)
            {
                return;
            }

            // System.Text.Json throws on malformed JSON, and nothing here catches it.
            var jsonSettings = JsonSerializer.Deserialize<BadgeDetails>(badgeSettings.SettingsText);

            if (jsonSettings == null || jsonSettings.Fields == null || jsonSettings.Fields.Count == 0)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckBadgeSettings"));
                return;
            }

            // QR code fields get no input box; for example, three fields with one of them QRCode
            // give two rows.
            var settingsFields = jsonSettings.Fields.Where(bf => bf.FieldId != (int)BadgeFieldEnum.QRCode).ToList();

            if (settingsFields == null || settingsFields?.Count == 0)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckBadgeSettings"));
                return;
            }

            var mainGrid = new Grid();

            for (int i = 0; i < 3; i++)
            {
                var gdMainColumn = new ColumnDefinition
                {
                    Name = $"gdMainColumn{i}",
                    Width = new GridLength(1, GridUnitType.Star)
                };

                mainGrid.ColumnDefinitions.Add(gdMainColumn);
            }

            var mainColCount = 0;
            var mainRowCount = 0;

            foreach (var badgeField in settingsFields)
            {
                // Each field adds one auto-height row, and mainRowCount advances once per field,
                // so the fields stack top to bottom in settings order.
                var gdMainRow = new RowDefinition { Height = GridLength.Auto, Name = $"gdMainRow{badgeField.Id}" };
                mainGrid.RowDefinitions.Add(gdMainRow);
                var badgeTextField = new BadgeTextFieldViewModel();
                // The view model is filled from the settings field and added to BadgeTextFields
                // before its controls are built, so printing can read it.
                badgeTextField.MapBadgeField(badgeField);
                _badgePrintingViewModel.BadgeTextFields.Add(badgeTextField);
                var badgeTextFieldGrid = CreateBadgeTextField(badgeTextField);
                Grid.SetColumn(badgeTextFieldGrid, mainColCount);
                Grid.SetRow(badgeTextFieldGrid, mainRowCount);
                mainGrid.Children.Add(badgeTextFieldGrid);

                mainRowCount++;
            }

            svBadgeFields.Content = mainGrid;
        }

        /// <summary>
        /// Builds a two-row grid with the field's label above a text box bound to the view model's
        /// TextValue.
        /// </summary>
        private Grid CreateBadgeTextField(BadgeTextFieldViewModel badgeTextFieldViewModel)
        {
            var rootGrid = new Grid();

            for (var i = 0; i < 2; i++)
            {
                var gdRootRow = new RowDefinition { Height = GridLength.Auto };
                rootGrid.RowDefinitions.Add(gdRootRow);
            }

            var txbBadgeFieldName = new TextBlock
            {
                Name = $"txb{badgeTextFieldViewModel.Id}",
                Text = _badgeFieldEnumResourceManager.GetString(((BadgeFieldEnum)badgeTextFieldViewModel.FieldId).ToString()),
                Style = _txbStyle
            };

            Grid.SetRow(txbBadgeFieldName, 0);

            var txtField = new TextBox
            {
                Name = $"txt{badgeTextFieldViewModel.Id}",
                Style = _txtStyle
            };

            // The binding path resolves against rootGrid's DataContext, which is set below and
            // inherited; PropertyChanged updates push each keystroke to TextValue, so Print sees
            // text still being edited.
            txtField.SetBinding(TextBox.TextProperty, new Binding("TextValue") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

            Grid.SetRow(txtField, 1);

            rootGrid.Children.Add(txbBadgeFieldName);
            rootGrid.Children.Add(txtField);

            rootGrid.DataContext = badgeTextFieldViewModel;

            return rootGrid;
        }

        private void BtnPrintBadge_Click(object sender, RoutedEventArgs e)
        {
            if (_printerSettings == null || _printerSettings.BadgeSettingsId == 0 || string.IsNullOrEmpty(_printerSettings?.BadgePrinter))
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckPrinterSettings"));
                return;
            }

            // Badge settings are fetched again at click time rather than reused from the build.
            var badgeSettings = _badgeSettingsBusinessLogic.GetBadgeSettingsById(_printerSettings.BadgeSettingsId);

            if (badgeSettings == null)
            {
                return;
            }

            var jsonSettings = JsonSerializer.Deserialize<BadgeDetails>(badgeSettings.SettingsText);

            if (jsonSettings == null || jsonSettings.Fields?.Count == 0)
            {
                _msgBox.ShowDialog(_resourceManager.GetString("CheckBadgeSettings"));
                return;
            }

            // BadgeData is mapped from jsonSettings and from the view model that holds the typed
            // values.
            var badgeData = new BadgeData();
            badgeData.MapBadgePrintingViewModel(jsonSettings, _badgePrintingViewModel);

            var document = _printerBusinessLogic.GetBadge(badgeData, jsonSettings);

            // The dialog is never shown; it only supplies a PrintQueue for the configured printer
            // on the local print server, and PrintDocument sends the job straight there.
            var dialog = new PrintDialog
            {
                PageRangeSelection = PageRangeSelection.AllPages,
                UserPageRangeEnabled = true,
                PrintQueue = new System.Printing.PrintQueue(new System.Printing.PrintServer(), _printerSettings?.BadgePrinter)
            };
            
            dialog.PrintDocument(document, "Printing Badge");
        }

        private void BtnReset_Click(object sender, RoutedEventArgs e)
        {
            // Re-runs the build with the settings read at load, replacing BadgeTextFields and so
            // clearing any typed text.
            BindBadgePrintingView();
        }
    }
}
