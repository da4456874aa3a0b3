/*
 * Runs the WPF screen where a badge layout is edited, keeping all state in one
 * BadgeSettingsViewModel that is also the DataContext. A host calls BindBadgeSettings to reset
 * that model, fill its option lists (translated field names, font weights, sizes 0–50, installed
 * font families) and, for a positive id, load a stored layout. Button and combo-box handlers then
 * change the layout's field list or the field held in SelectedFieldToEdit. Save checks three text
 * boxes, maps the model into a BadgeSettings record and inserts or updates it by Id, then clears
 * the model and raises BackToPrinterSettingsClick. Preview maps the model the same way and shows
 * the resulting document in a popup while the window is disabled.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Resources.BadgeFieldEnumDescriptions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.ViewModels.Extensions.BadgeSettings;
using Prirerix.PCClient.ViewModels.Settings.BadgeSettings;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient.Views.Settings
{
    /// <summary>
    /// Interaction logic for BadgeSettingsView.xaml
    /// </summary>
    public partial class BadgeSettingsView
    {
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly IBadgeSettingsBusinessLogic _badgeSettingsBusinessLogic;
        private readonly IPrinterBusinessLogic _printerBusinessLogic;
        /// <summary>
        /// Bindings and every handler share this one instance, so handler changes show in the XAML
        /// without any other refresh call.
        /// </summary>
        private readonly BadgeSettingsViewModel _badgeSettingsViewModel;
        /// <summary>
        /// Re-read from user settings on each BindBadgeSettings call; the language id selects the
        /// culture used for translated field names.
        /// </summary>
        private int _selectedLanguageId;
        /// <summary>
        /// Copied into the view model by ClearViewModel, so it must be read before that call.
        /// </summary>
        private int _selectedOrganizerId;
        private readonly MsgBox _msgBox;
        /// <summary>
        /// Supplies the localized dialog texts by key: the validation warning, the saved message
        /// and the image dialog title.
        /// </summary>
        private readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(typeof(Prirerix.PCClient.Resources.Settings.BadgeSettings.BadgeSettings));

        /// <summary>
        /// Raised with EventArgs.Empty both after a successful save and from the back button.
        /// </summary>
        public event EventHandler BackToPrinterSettingsClick;

        public BadgeSettingsView(IUserSettingBusinessLogic userSettingBusinessLogic, IBadgeSettingsBusinessLogic badgeSettingsBusinessLogic, IPrinterBusinessLogic printerBusinessLogic)
        {
            InitializeComponent();
            _msgBox = MsgBox.Instance;
            _userSettingBusinessLogic = userSettingBusinessLogic;
            _badgeSettingsBusinessLogic = badgeSettingsBusinessLogic;
            _printerBusinessLogic = printerBusinessLogic;
            _badgeSettingsViewModel = new BadgeSettingsViewModel();
            DataContext = _badgeSettingsViewModel;
        }

        /// <summary>
        /// An id of 0 or less leaves a blank layout; a positive id loads that stored layout over
        /// the cleared defaults.
        /// </summary>
        public void BindBadgeSettings(int id)
        {
            _selectedLanguageId = _userSettingBusinessLogic.GetSelectedLanguageId();
            _selectedOrganizerId = _userSettingBusinessLogic.GetSelectedOrganizerId();
            // With no organizer selected (0) this returns before any reset, so the view model
            // keeps whatever an earlier call left in it.
            if (_selectedOrganizerId == 0)
            {
                return;
            }

            // The order matters: ClearViewModel needs _selectedOrganizerId and
            // SetAvailableBadgeFields needs _selectedLanguageId, both set just above.
            ClearViewModel();
            SetAvailableBadgeFields();
            // Starts in the field-details panel rather than the list of fields to add.
            HideAvailableBadgeFields();
            SetFontValues();

            if (id > 0)
            {

                var badgeSettings = _badgeSettingsBusinessLogic.GetBadgeSettingsById(id);

                // A missing record leaves the cleared defaults with Id 0, so a later save inserts
                // a new layout.
                if (badgeSettings == null)
                {
                    return;
                }

                _badgeSettingsViewModel.MapBadgeSettings(badgeSettings);
            }
        }

        private void ClearViewModel()
        {
            _badgeSettingsViewModel.Fields = [];
            _badgeSettingsViewModel.Name = "";
            _badgeSettingsViewModel.PrintDoubleSide = false;
            _badgeSettingsViewModel.Width = 100;
            _badgeSettingsViewModel.Height = 50;
            _badgeSettingsViewModel.OrganizerId = _selectedOrganizerId;
            // Id 0 is what makes the save handler call Insert instead of Update.
            _badgeSettingsViewModel.Id = 0;
            _badgeSettingsViewModel.BadgeSettingsId = null;
            _badgeSettingsViewModel.SelectedFieldToEdit = null;
        }

        private void SetFontValues()
        {
            _badgeSettingsViewModel.FontWeights = new ObservableCollection<FontWeightViewModel>();
            // Reads every static FontWeight property of FontWeights by reflection; several
            // properties share one weight and print the same name (Regular and Normal both print
            // "Normal"), so the name check keeps one entry per name.
            foreach (var prop in typeof(FontWeights).GetProperties().Where(s => s.PropertyType == typeof(FontWeight)))
            {
                if (_badgeSettingsViewModel.FontWeights?.FirstOrDefault(fw => fw.Name == ((FontWeight)prop.GetValue(null, null)).ToString()) == null)
                {
                    _badgeSettingsViewModel.FontWeights.Add(new FontWeightViewModel
                    {
                        Name = ((FontWeight)prop.GetValue(null, null)).ToString(),
                        Description = ((FontWeight)prop.GetValue(null, null)).ToString(),
                    });

                }
            }

            _badgeSettingsViewModel.FontSizes = [];

            // Offers sizes 0 through 50 inclusive, 51 entries.
            for (var i = 0; i < 51; i++)
            {
                _badgeSettingsViewModel.FontSizes.Add(i);
            }

            _badgeSettingsViewModel.FontFamilies = [];

            // Lists the font families installed on this machine, in the order the collection
            // returns them.
            var installedFonts = new System.Drawing.Text.InstalledFontCollection();

            foreach (var font in installedFonts.Families)
            {
                _badgeSettingsViewModel.FontFamilies.Add(font.Name);
            }
        }

        private void SetAvailableBadgeFields()
        {
            // Each BadgeFieldEnum value becomes one entry, with the enum's int as Id.
            var names = Enum.GetValues(typeof(BadgeFieldEnum));

            _badgeSettingsViewModel.AvailableFields = [];

            var culture = Prirerix.Common.Enumerations.Extensions.LanguageEnumExtensions.ToCultureInfo((LanguageEnum)_selectedLanguageId);

            foreach (var name in names)
            {
                // The enum member name is the resource key; a key with no translation gives a null
                // Description.
                var translatedName = BadgeFieldEnumDescriptions.ResourceManager.GetString(name.ToString(), culture);

                _badgeSettingsViewModel.AvailableFields.Add(new BadgeFieldEnumViewModel
                {
                    Id = (int)name,
                    Description = translatedName
                });
            }

        }

        private void cmbFieldFontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = sender as ComboBox;
            var fontSize = comboBox?.SelectedItem;

            // Selection changes with nothing selected or no field being edited are ignored.
            if (fontSize is null || _badgeSettingsViewModel.SelectedFieldToEdit is null)
            {
                return;
            }

            _badgeSettingsViewModel.SelectedFieldToEdit.FontSize = (double)fontSize;
        }

        private void BtnFieldFontTextAlign_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            // The XAML CommandParameter is converted to int, and values not defined in
            // TextAlignmentEnum are ignored.
            var parameter = Convert.ToInt32(button.CommandParameter);

            if (!Enum.IsDefined(typeof(TextAlignmentEnum), parameter) || _badgeSettingsViewModel.SelectedFieldToEdit is null)
            {
                return;
            }

            _badgeSettingsViewModel.SelectedFieldToEdit.TextAlignment = parameter;
        }

        private void BtnFieldTextTransformation_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            // Same scheme as text alignment, checked against TextTransformationEnum.
            var parameter = Convert.ToInt32(button.CommandParameter);

            if (!Enum.IsDefined(typeof(TextTransformationEnum), parameter) || _badgeSettingsViewModel.SelectedFieldToEdit is null)
            {
                return;
            }

            _badgeSettingsViewModel.SelectedFieldToEdit.TextTransformation = parameter;
        }

        private void BtnNewBadgeAddField_OnClick(object sender, RoutedEventArgs e)
        {
            ShowAvailableBadgeFields();
        }

        /// <summary>
        /// The two grids toggle as a pair: exactly one of the add list and the details panel is
        /// visible.
        /// </summary>
        private void ShowAvailableBadgeFields()
        {
            gdAvailableBadgeFieldsList.Visibility = Visibility.Visible;
            gdBadgeFieldDetailsEdit.Visibility = Visibility.Collapsed;
        }

        private void HideAvailableBadgeFields()
        {
            gdAvailableBadgeFieldsList.Visibility = Visibility.Collapsed;
            gdBadgeFieldDetailsEdit.Visibility = Visibility.Visible;
        }

        private bool ValidateToSave()
        {
            // Forcing UpdateSource pushes the current text through each binding now, so its
            // validation result is current before the checks below.
            txtLayoutName.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            txtLayoutWidth.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            txtLayoutHeight.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            // Saving needs all three boxes, name, width and height, free of validation errors.
            return !Validation.GetHasError(txtLayoutName) && !Validation.GetHasError(txtLayoutWidth) && !Validation.GetHasError(txtLayoutHeight);
        }

        private void DgAvailableFields_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {

        }

        private void BtnBadgeFieldSelect_Click(object sender, RoutedEventArgs e)
        {

            var button = (Button)sender;
            var badgeField = (BadgeFieldEnumViewModel)button.DataContext;
            if (badgeField == null)
            {
                return;
            }

            // The new Id is the largest existing Id plus one, e.g. Ids 1, 2, 5 give 6; after
            // deletes this still avoids clashes where a count would not. A null or empty list
            // gives 1.
            int newId = (_badgeSettingsViewModel.Fields?.Any() == true)
                ? _badgeSettingsViewModel.Fields.Max(f => f.Id) + 1
                : 1;

            // Covers a null list, which the Id step above treats like an empty one.
            _badgeSettingsViewModel.Fields ??= [];

            // New fields start at size 11, Arial, Normal, named by the translated description.
            _badgeSettingsViewModel.Fields.Add(new BadgeFieldViewModel
            {
                Id = newId,
                FieldId = badgeField.Id,
                Name = badgeField.Description,
                FontSize = 11,
                FontFamily = "Arial",
                FontWeight = "Normal"
            });

            HideAvailableBadgeFields();
        }

        private async void BtnSaveBadgeSettings_OnClick(object sender, RoutedEventArgs e)
        {
            if (!ValidateToSave())
            {
                _msgBox.ShowDialog(_resourceManager.GetString("WarningToCheckValues"));
                return;
            }

            var badgeSettings = new Models.BadgeSettings();
            badgeSettings.MapBadgeSettingsViewModel(_badgeSettingsViewModel);

            // A positive Id comes from a loaded layout and means update; anything else is a new
            // record.
            if (badgeSettings.Id > 0)
            {
                await _badgeSettingsBusinessLogic.UpdateBadgeSettings(badgeSettings);
            }
            else
            {
                await _badgeSettingsBusinessLogic.InsertBadgeSettings(badgeSettings);
            }

            _msgBox.ShowDialog(_resourceManager.GetString("BadgeSettingsSaved"));
            // Resetting here means the next binding starts from defaults even if the host skips
            // BindBadgeSettings.
            ClearViewModel();
            BackToPrinterSettingsClick?.Invoke(this, EventArgs.Empty);
        }

        private void BtnBackToPrinterSettings_OnClick(object sender, RoutedEventArgs e)
        {
            BackToPrinterSettingsClick?.Invoke(this, EventArgs.Empty);
        }

        private void DgFields_OnSelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
        }

        private void BtnDeleteField_OnClick(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            var field = button?.DataContext as BadgeFieldViewModel;

            if (field != null)
            {
                // The edit selection is cleared even when a different field was being edited.
                _badgeSettingsViewModel.Fields.Remove(field);
                _badgeSettingsViewModel.SelectedFieldToEdit = null;
            }
        }

        private void BtnEditField_OnClick(object sender, RoutedEventArgs e)
        {

            var button = sender as Button;
            var field = button?.DataContext as BadgeFieldViewModel;

            // Only records the field; the font, alignment, transformation and image handlers then
            // write to this object.
            if (field != null)
                _badgeSettingsViewModel.SelectedFieldToEdit = field;
        }

        private void CmbFieldFontFamily_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var fieldFontFamily = (sender as ComboBox)?.SelectedItem?.ToString();

            if (fieldFontFamily == null || _badgeSettingsViewModel.SelectedFieldToEdit == null)
            {
                return;
            }

            _badgeSettingsViewModel.SelectedFieldToEdit.FontFamily = fieldFontFamily;
        }

        private void CmbFieldFontWeight_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var fontWeight = (sender as ComboBox)?.SelectedItem as FontWeightViewModel;

            if (fontWeight == null || _badgeSettingsViewModel.SelectedFieldToEdit == null)
            {
                return;
            }

            // Stores the weight name, e.g. "Bold", matching the names built in SetFontValues.
            _badgeSettingsViewModel.SelectedFieldToEdit.FontWeight = fontWeight.Name;
        }

        private void BtnBackToBadgeFieldEdit_Click(object sender, RoutedEventArgs e)
        {
            HideAvailableBadgeFields();
        }

        private void BtnDeleteFieldImage_OnClick(object sender, RoutedEventArgs e)
        {
            // Clears only the image; the field itself stays in the layout.
            if (_badgeSettingsViewModel.SelectedFieldToEdit?.Image != null)
            {
                _badgeSettingsViewModel.SelectedFieldToEdit.Image = null;
            }
        }

        private void BtnAddFieldImage_OnClick(object sender, RoutedEventArgs e)
        {
            var openFileDialog = new OpenFileDialog
            {
                Title = _resourceManager.GetString("SelectImage"),
                Filter = "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif"
            };

            // The file dialog opens only while a field is being edited; the chosen file is loaded
            // as a Bitmap and converted by ImageHelper.ConvertBitmap.
            if (_badgeSettingsViewModel.SelectedFieldToEdit != null && openFileDialog.ShowDialog() == true)
            {
                _badgeSettingsViewModel.SelectedFieldToEdit.Image = ImageHelper.ConvertBitmap(new System.Drawing.Bitmap(openFileDialog.FileName));
            }
        }


        /// <summary>
        /// Previews the current unsaved model, mapped the same way as on save but without the
        /// validation step.
        /// </summary>
        private void BtnBadgePreview_OnClick(object sender, RoutedEventArgs e)
        {
            var badgeData = new BadgeData();

            var badgeSettings = new Models.BadgeSettings();

            badgeSettings.MapBadgeSettingsViewModel(_badgeSettingsViewModel);

            // SettingsText holds the JSON made by the mapping above, read back here as
            // BadgeDetails.
            var badgeDetails = JsonSerializer.Deserialize<BadgeDetails>(badgeSettings.SettingsText);

            // Fills the badge with default sample values so the layout can be rendered without
            // real data.
            badgeData.MapDefaultData(badgeDetails);

            var badgeDocument = _printerBusinessLogic.GetBadgeDocument(badgeData, badgeDetails);

            // A null document leaves the popup closed.
            if (badgeDocument is null)
            {
                return;
            }

            dvBadge.Document = badgeDocument;
            popupBadgePreview.IsOpen = true;
        }

        private void BtnCloseBadgePreviewPopUp_Click(object sender, RoutedEventArgs e)
        {
            // Dropping the document frees the viewer before the popup closes.
            dvBadge.Document = null;
            popupBadgePreview.IsOpen = false;
        }

        private void PopupBadgePreview_Opened(object sender, EventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            // Disables the whole host window while the preview is open, so the layout can't change
            // underneath it; the Closed handler turns it back on.
            window.IsEnabled = false;
        }
        private void PopupBadgePreview_Closed(object sender, EventArgs e)
        {
            var window = System.Windows.Window.GetWindow(this);
            window.IsEnabled = true;
        }
    }
}
