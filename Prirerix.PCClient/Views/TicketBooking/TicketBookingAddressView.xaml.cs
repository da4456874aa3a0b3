/*
 * Edits the order's own address and one address form per ticket inside a WPF tab control. Tab 0
 * holds the order fields declared in XAML and bound to TicketBookingAddressViewModel. Every later
 * tab is built in code by CreateTicketTabItem, and each of those tabs has its ticket's
 * TicketAddressViewModel as its DataContext. A ticket's fields come from one of two sources: the
 * JSON AdditionalFields of its ticket type, or the type's Required and Mandatory flags when there
 * is no JSON. Validation rules are attached to the bindings, and ValidateInputs forces every
 * binding to push its value so those rules run. SaveAddress then maps the view model onto the
 * LocalOrder and stores the order first and each ticket after it. The _ticketsTabItemsInitialized
 * flag stops SelectionChanged from rebuilding tabs while tabs are being removed or inserted.
 */
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ValidationRules;
using Prirerix.PCClient.Views.Common;
using Prirerix.PCClient.ViewModels.TicketBookingAddress;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Configuration;
using Prirerix.PCClient.ViewModels.Extensions.TicketBookingAddress;
using Newtonsoft.Json;

namespace Prirerix.PCClient.Views.TicketBooking;

/// <summary>
/// Interaction logic for TicketBookingAddressView.xaml
/// </summary>
public partial class TicketBookingAddressView : UserControl
{
    // data fields
    private readonly ILocalOrderBusinessLogic _localOrderBusinessLogic;
    /// <summary>
    /// Stores one ticket's address per call to UpdateTicketAddress; SaveAddress calls it once for
    /// each LocalTicket after the order itself has been stored.
    /// </summary>
    private readonly ILocalTicketBusinessLogic _localTicketBusinessLogic;
    /// <summary>
    /// Read from the application settings when the control is constructed. Convert.ToInt32 turns a
    /// missing (null) setting into 0, and a non-numeric setting throws FormatException while the
    /// control is being created. SaveAddress writes this value onto the order on every save.
    /// </summary>
    private readonly int _defaultCountryId = Convert.ToInt32(ConfigurationManager.AppSettings.Get("DefaultCountryId"));
    private readonly int _tenantId = Convert.ToInt32(ConfigurationManager.AppSettings.Get("TenantId"));
    /// <summary>
    /// A single instance for the control's whole lifetime. It is the control's DataContext, so the
    /// XAML order fields bind to it, and its TicketAddresses list drives the creation of the ticket
    /// tabs.
    /// </summary>
    private readonly TicketBookingAddressViewModel _ticketBookingAddressViewModel;
    /// <summary>
    /// Shared dialog instance, used only to show the "check your values" warning when a save fails
    /// validation.
    /// </summary>
    private readonly MsgBox _msgBox;
    /// <summary>
    /// Language key used to look up localized titles and option texts in the AdditionalFields
    /// dictionaries. BindAddresses sets it, and it must be set before any ticket tab is built,
    /// because a field with no title in this language is skipped.
    /// </summary>
    private int _selectedLanguageId;
    /// <summary>
    /// Null until BindAddresses runs. SaveAddress writes the edited values back into this same
    /// object and then stores it, so BindAddresses must run before any save.
    /// </summary>
    private LocalOrder _localOrder;
    /// <summary>
    /// Supplies the localized label texts. Most generated fields look up their label by the same
    /// name they bind to, for example "FirstName".
    /// </summary>
    private readonly ResourceManager _resourceManager;
    /// <summary>
    /// The nine styles below are looked up once in the constructor and then shared by every control
    /// generated for every tab. Because of the "as Style" cast, a missing key leaves the field
    /// null, and the controls built with it are left unstyled.
    /// </summary>
    private readonly Style _txbStyle;
    private readonly Style _txtStyle;
    private readonly Style _tabItemStyle;
    private readonly Style _txtPhoneDialStyle;
    private readonly Style _txtPhoneNumberStyle;
    private readonly Style _chbStyle;
    private readonly Style _cmbStyle;
    private readonly Style _btnGreyStyle;
    private readonly Style _txbMsg;
    /// <summary>
    /// False while tabs are being torn down or rebuilt. TabControlAddresses_SelectionChanged
    /// ignores every selection change while the flag is false, so the selection changes caused by
    /// removing and inserting tabs do not start another rebuild.
    /// </summary>
    private bool _ticketsTabItemsInitialized;

    // event handlers
    public event EventHandler BackButtonClick;
    /// <summary>
    /// Raised only after SaveAddress has passed validation and finished all of its store calls.
    /// </summary>
    public event EventHandler SaveAddressButtonClick;

    // constructor
    public TicketBookingAddressView(ILocalOrderBusinessLogic localOrderBusinessLogic, ILocalTicketBusinessLogic localTicketBusinessLogic)
    {
        // Has to come first: the style lookups below read this control's Resources, and the
        // XAML-named controls only exist after the component has been loaded.
        InitializeComponent();

        // Label texts come from the TicketBookingAddress resource set, resolved for the current UI
        // culture at each lookup.
        _resourceManager = new(typeof(Resources.TicketBookingAddress.TicketBookingAddress));

        _msgBox = MsgBox.Instance;

        _localOrderBusinessLogic = localOrderBusinessLogic;

        _localTicketBusinessLogic = localTicketBusinessLogic;

        _txbStyle = Resources["GreyFieldName"] as Style;

        _txtStyle = Resources["TextBoxField"] as Style;

        _tabItemStyle = Resources["TabControlItem"] as Style;

        _txtPhoneDialStyle = Resources["PhoneDialField"] as Style;

        _txtPhoneNumberStyle = Resources["PhoneNumberField"] as Style;

        _chbStyle = Resources["CheckBoxField"] as Style;

        _cmbStyle = Resources["ComboboxField"] as Style;

        _btnGreyStyle = Resources["ButtonDarkGrey"] as Style;

        _txbMsg = Resources["GreenMessage"] as Style;

        // One view model serves every later BindAddresses call; MapAddress refills it instead of a
        // new instance being created.
        _ticketBookingAddressViewModel = new TicketBookingAddressViewModel();

        DataContext = _ticketBookingAddressViewModel;
    }

    // Bind addresses and ticket tabs 
    public void BindAddresses(LocalOrder localOrder, IList<TicketType> ticketTypes, int selectedLanguageId, long? selectedTicketId = null, bool isValidated = false, bool isOrderAddressMandatory = false, bool isSingleTicketBooking = false)
    {
        // The language has to be stored before MapAddress and CreateTicketTabItem run, because
        // both use it to pick texts.
        _selectedLanguageId = selectedLanguageId;

        _localOrder = localOrder;

        // Cleared so that the selection changes caused by removing and adding tabs below do not
        // trigger BindTicketsTabAgain on tabs that are only half built.
        _ticketsTabItemsInitialized = false;

        // Fills the view model from the order, including its TicketAddresses list, which the loop
        // below turns into tabs.
        _ticketBookingAddressViewModel.MapAddress(_localOrder, ticketTypes, _selectedLanguageId);

        // Removes every tab except index 0, the order tab from XAML. The loop counts downwards so
        // that removing an item does not shift the index of the next item to be removed.
        if(tabControlAddresses.Items.Count > 1)
        {
            for(int i = tabControlAddresses.Items.Count - 1; i > 0; i--)
            {
                tabControlAddresses.Items.Remove(tabControlAddresses.Items[i]);
            }
        }

        var index = 0;

        foreach(var ticketAddress in _ticketBookingAddressViewModel.TicketAddresses)
        {
            // The copy button is offered only for the first ticket, and only when there are at
            // least two tickets. For example, with 3 tickets index 0 gets true and indexes 1 and 2
            // get false; with 1 ticket nothing gets a button. The index counts view models, not
            // tabs, so if the first ticket has no tab, no tab shows the button.
            var ticketTabItem = CreateTicketTabItem(ticketAddress, index == 0 && _ticketBookingAddressViewModel.TicketAddresses.Count > 1);

            // Null means the ticket type has no address fields to show, so that ticket gets no tab
            // at all. This is why tab positions can differ from view model positions.
            if(ticketTabItem is not null)
            {
                tabControlAddresses.Items.Add(ticketTabItem);

                // Preselects the caller's ticket. When the id matches no ticket that has a tab,
                // the selection is not changed here.
                if(selectedTicketId.HasValue && ticketAddress.Id == selectedTicketId.GetValueOrDefault())
                {
                    tabControlAddresses.SelectedItem = ticketTabItem;
                }
            }

            index++;
        }

        // SetOrderFieldsMandatory appends new rule instances every time it is called, and only
        // RemoveMandatoryFromOrderFields clears them. Repeated binds with true therefore stack
        // copies of the same rule.
        if(isOrderAddressMandatory)
        {
            SetOrderFieldsMandatory();
        }
        else
        {
            RemoveMandatoryFromOrderFields();
        }

        // Shows the errors straight away. ValidateInputs selects the first tab that has an error,
        // and that choice replaces any selection made from selectedTicketId above.
        if(isValidated)
        {
            ValidateInputs();
        }

        // In single-ticket booking the footer is collapsed, and SaveSingleTicketAddress is the
        // public way to validate and store the address.
        gdFooter.Visibility = isSingleTicketBooking ? Visibility.Collapsed : Visibility.Visible;

        // Selection changes from here on are user actions, so they are allowed to rebuild the
        // selected tab.
        _ticketsTabItemsInitialized = true;
    }

    // Save single ticket address
    public async Task<bool> SaveSingleTicketAddress(bool isOrderAddressMandatory = false)
    {
        // The order field rules are reset to match the argument before validating, because
        // ValidateInputs only checks the rules that are attached at that moment.
        if(isOrderAddressMandatory)
        {
            SetOrderFieldsMandatory();
        }
        else
        {
            RemoveMandatoryFromOrderFields();
        }

        // When this check fails, the method returns false without showing the warning dialog that
        // SaveAddress shows. ValidateInputs has still switched to the first tab with an error.
        if(!ValidateInputs())
        {
            return false;
        }

        // SaveAddress validates again before storing. That second check normally passes, because
        // nothing has changed since the first one.
        return await SaveAddress();
    }

    // set order fields mandatory
    private void SetOrderFieldsMandatory()
    {
        // One rule instance is shared by the five text bindings below; the email field gets its
        // own EmailValidate.
        var emptyTextValidate = new EmptyTextValidate();

        // Takes the Binding declared in XAML. If the box has no binding, the block is skipped and
        // the field stays optional.
        var firstNameOrderBinding = BindingOperations.GetBinding(txtOrderFirstName, TextBox.TextProperty);

        if(firstNameOrderBinding is not null)
        {
            // After the rule is added, SetBinding is called again so that the text box gets a new
            // binding expression built from the changed binding.
            firstNameOrderBinding.ValidatesOnDataErrors = true;

            firstNameOrderBinding.ValidationRules.Add(emptyTextValidate);

            txtOrderFirstName.SetBinding(TextBox.TextProperty, firstNameOrderBinding);

            // FindResource throws if the template key cannot be found. The template is what shows
            // the error on the box.
            Validation.SetErrorTemplate(txtOrderFirstName, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        var nameOrderBinding = BindingOperations.GetBinding(txtOrderLastName, TextBox.TextProperty);

        if(nameOrderBinding is not null)
        {
            nameOrderBinding.ValidatesOnDataErrors = true;

            nameOrderBinding.ValidationRules.Add(emptyTextValidate);

            txtOrderLastName.SetBinding(TextBox.TextProperty, nameOrderBinding);

            Validation.SetErrorTemplate(txtOrderLastName, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        var addressOrderBinding = BindingOperations.GetBinding(txtOrderAddress, TextBox.TextProperty);

        if(addressOrderBinding is not null)
        {
            addressOrderBinding.ValidatesOnDataErrors = true;

            addressOrderBinding.ValidationRules.Add(emptyTextValidate);

            txtOrderAddress.SetBinding(TextBox.TextProperty, addressOrderBinding);

            Validation.SetErrorTemplate(txtOrderAddress, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        // Postal code and city are both read here and both made required, each through its own
        // binding.
        var postCodeOrderBinding = BindingOperations.GetBinding(txtOrderPostalCode, TextBox.TextProperty);
        var cityOrderBinding = BindingOperations.GetBinding(txtOrderCity, TextBox.TextProperty);

        if(postCodeOrderBinding is not null)
        {
            postCodeOrderBinding.ValidatesOnDataErrors = true;

            postCodeOrderBinding.ValidationRules.Add(emptyTextValidate);

            txtOrderPostalCode.SetBinding(TextBox.TextProperty, postCodeOrderBinding);

            Validation.SetErrorTemplate(txtOrderPostalCode, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        if(cityOrderBinding is not null)
        {
            cityOrderBinding.ValidatesOnDataErrors = true;

            cityOrderBinding.ValidationRules.Add(emptyTextValidate);

            txtOrderCity.SetBinding(TextBox.TextProperty, cityOrderBinding);

            Validation.SetErrorTemplate(txtOrderCity, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        // Email is made mandatory through EmailValidate with isRequired set, rather than through
        // the empty-text rule used for the other fields.
        var emailOrderBinding = BindingOperations.GetBinding(txtOrderEmail, TextBox.TextProperty);

        // EmailValidate rule with isRequired = true (mandatory)
        var emailValidate = new EmailValidate { isRequired = true };

        if(emailOrderBinding is not null)
        {
            emailOrderBinding.ValidatesOnDataErrors = true;

            emailOrderBinding.ValidationRules.Add(emailValidate);

            txtOrderEmail.SetBinding(TextBox.TextProperty, emailOrderBinding);

            Validation.SetErrorTemplate(txtOrderEmail, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }
    }

    // remove mandatory from order fields
    private void RemoveMandatoryFromOrderFields()
    {
        // Clear removes every rule on the binding, not only the ones added by
        // SetOrderFieldsMandatory. Any rule declared in XAML is lost as well.
        var firstNameOrderBinding = BindingOperations.GetBinding(txtOrderFirstName, TextBox.TextProperty);

        if(firstNameOrderBinding is not null)
        {
            firstNameOrderBinding.ValidationRules.Clear();

            // Applied again so that the control's binding expression takes on the now empty rule
            // list.
            txtOrderFirstName.SetBinding(TextBox.TextProperty, firstNameOrderBinding);
        }

        var nameOrderBinding = BindingOperations.GetBinding(txtOrderLastName, TextBox.TextProperty);

        if(nameOrderBinding is not null)
        {
            nameOrderBinding.ValidationRules.Clear();

            txtOrderLastName.SetBinding(TextBox.TextProperty, nameOrderBinding);
        }

        var addressOrderBinding = BindingOperations.GetBinding(txtOrderAddress, TextBox.TextProperty);

        if(addressOrderBinding is not null)
        {
            addressOrderBinding.ValidationRules.Clear();

            txtOrderAddress.SetBinding(TextBox.TextProperty, addressOrderBinding);
        }

        var postCodeOrderBinding = BindingOperations.GetBinding(txtOrderPostalCode, TextBox.TextProperty);
        var cityOrderBinding = BindingOperations.GetBinding(txtOrderCity, TextBox.TextProperty);

        if(postCodeOrderBinding is not null)
        {
            postCodeOrderBinding.ValidationRules.Clear();

            txtOrderPostalCode.SetBinding(TextBox.TextProperty, postCodeOrderBinding);
        }

        if(cityOrderBinding is not null)
        {
            cityOrderBinding.ValidationRules.Clear();

            txtOrderCity.SetBinding(TextBox.TextProperty, cityOrderBinding);
        }

        // The email box is the only order field that keeps a rule when fields are not mandatory.
        // It is reset to one non-required EmailValidate, and its error template is kept.
        var emailOrderBinding = BindingOperations.GetBinding(txtOrderEmail, TextBox.TextProperty);

        // EmailValidate rule with isRequired = false (not mandatory)
        var emailValidate = new EmailValidate { isRequired = false };

        if(emailOrderBinding is not null)
        {
            emailOrderBinding.ValidatesOnDataErrors = true;

            // Cleared before the new rule is added, so switching between mandatory and optional
            // leaves exactly one EmailValidate on the binding.
            emailOrderBinding.ValidationRules.Clear();

            emailOrderBinding.ValidationRules.Add(emailValidate);

            txtOrderEmail.SetBinding(TextBox.TextProperty, emailOrderBinding);

            Validation.SetErrorTemplate(txtOrderEmail, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }
    }

    // save adress fieds from control to local address in model
    private async Task<bool> SaveAddress()
    {
        // This check also covers the footer save button, which reaches this method without any
        // earlier validation.
        if(!ValidateInputs())
        {
            _msgBox.ShowDialog(_resourceManager.GetString("WarningToCheckValues"));

            return false;
        }

        // Copies the edited view model values into the order and its tickets; the store calls
        // below read from _localOrder.
        _localOrder.MapTicketBookingAddressViewModel(_ticketBookingAddressViewModel);

        // The country is always overwritten with the configured default (0 if the setting is
        // missing), whatever the order held before.
        _localOrder.CountryId = _defaultCountryId;

        // save address form order
        await _localOrderBusinessLogic.UpdateLocalOrderAddress(_localOrder);

        // save address fields form all tickets
        foreach(var localTicket in _localOrder.LocalTickets)
        {
            // Tickets are stored one after another, in list order. If a call throws, the exception
            // propagates, the tickets after it are not stored, and the method never returns true.
            await _localTicketBusinessLogic.UpdateTicketAddress(localTicket);
        }

        return true;
    }

    // create ticket tab item with all controls
    private TabItem CreateTicketTabItem(TicketAddressViewModel ticketAddressViewModel, bool createTicketDetailsCopyButton, bool isRebindingAfterCopiedDetails = false)
    {
        // The tab header is the ticket type's name, so tickets of the same type get the same
        // header.
        var ticketTabItem = new TabItem
        {
            Header = ticketAddressViewModel.TicketType.Name
        };

        var ticketGrid = new Grid();

        // Three equal star columns are created. columnIndex stays 0 in both branches below, so
        // every field sits in the left column, which is one third of the width.
        for(var i = 0; i < 3; i++)
        {
            var gdMainColumn = new ColumnDefinition
            {
                Name = "gdMainColumn" + i.ToString(),
                Width = new GridLength(1, GridUnitType.Star)
            };

            ticketGrid.ColumnDefinitions.Add(gdMainColumn);
        }

        // 15 rows for types defined by AdditionalFields, 13 otherwise, with one field per row. If
        // a field's row index passes the last row, WPF places it in the last row, where it
        // overlaps the field already there.
        for(var i = 0; i < (ticketAddressViewModel.TicketType.AdditionalFields is not null ? 15 : 13); i++)
        {
            var gdMainRow = new RowDefinition
            {
                Name = "gdMainRow" + i.ToString(),
                Height = GridLength.Auto
            };

            ticketGrid.RowDefinitions.Add(gdMainRow);
        }

        if(ticketAddressViewModel.TicketType.AdditionalFields is not null)
        {
            // custom tixcet
            var additionalFields = JsonConvert.DeserializeObject<IList<AdditionalTicketTypeField>>(ticketAddressViewModel.TicketType.AdditionalFields) ?? [];

            var columnIndex = 0;
            var rowIndex = 0;

            // add addiotnal fields
            foreach(var additionalField in additionalFields)
            {
                // Fields without a SaveToField are ignored, because there is no view model
                // property for them to bind to.
                if(additionalField.SaveToField.HasValue)
                {
                    // custom text or email field
                    if(additionalField.FieldControl is TicketFieldControlEnum.Textbox or TicketFieldControlEnum.TelephoneNumberTextbox or TicketFieldControlEnum.CheckboxList)
                    {
                        // A field with no title in the selected language is left out entirely,
                        // control and all.
                        if(additionalField.Title.TryGetValue(_selectedLanguageId, out var text))
                        {
                            // The binding path is the enum name. For example, SaveToField Option3
                            // produces Binding("Option3") against this ticket's
                            // TicketAddressViewModel.
                            var textField = CreateTicketCustomTextField(additionalField.SaveToField.HasValue ? additionalField.SaveToField.GetValueOrDefault().ToString() : null, text, additionalField.IsMandatory);

                            Grid.SetColumn(textField, columnIndex);
                            Grid.SetRow(textField, rowIndex);

                            ticketGrid.Children.Add(textField);

                            rowIndex++;
                        }
                    }
                    // date
                    else if(additionalField.SaveToField == TicketFieldEnum.BirthDate && ticketAddressViewModel.TicketType.BirthDateRequired)
                    {
                        // A title for the selected language must exist, but the label shown comes
                        // from the "BirthDate" resource string.
                        if(additionalField.Title.TryGetValue(_selectedLanguageId, out var text))
                        {
                            var textField = CreateTicketDateField("BirthDate", ticketAddressViewModel.TicketType.BirthDateMandatory);

                            Grid.SetColumn(textField, columnIndex);
                            Grid.SetRow(textField, rowIndex);

                            ticketGrid.Children.Add(textField);

                            rowIndex++;
                        }
                    }
                    // email
                    else if(additionalField.SaveToField == TicketFieldEnum.Email && ticketAddressViewModel.TicketType.EmailRequired)
                    {
                        var textField = CreateTicketEmailField("Email", ticketAddressViewModel.TicketType.EmailMandatory);

                        Grid.SetColumn(textField, columnIndex);
                        Grid.SetRow(textField, rowIndex);

                        ticketGrid.Children.Add(textField);

                        rowIndex++;
                    }
                    // email
                    else if(additionalField.FieldControl == TicketFieldControlEnum.EmailTextbox && additionalField.SaveToField.HasValue)
                    {
                        var textField = CreateTicketEmailField(additionalField.SaveToField.HasValue ? additionalField.SaveToField.GetValueOrDefault().ToString() : null, ticketAddressViewModel.TicketType.EmailMandatory);

                        Grid.SetColumn(textField, columnIndex);
                        Grid.SetRow(textField, rowIndex);

                        ticketGrid.Children.Add(textField);

                        rowIndex++;
                    }
                    // dropdown
                    else if(additionalField.FieldControl == TicketFieldControlEnum.Dropdown)
                    {
                        if(additionalField.Title.TryGetValue(_selectedLanguageId, out var text))
                        {
                            // Index 0 is always a placeholder with an empty Value.
                            // EmptySelectionValidate and the preselection below both rely on that
                            // placeholder.
                            var defaultOptions = new ObservableCollection<AdditionalFieldOptionViewModel>
                            {
                                new AdditionalFieldOptionViewModel{ Value = "", Description = _resourceManager.GetString("Select")}
                            };

                            // A dropdown with a null or empty Options list gets no control at all.
                            if(additionalField.Options?.Count > 0)
                            {
                                // Options are shown in SortOrder order. An option with no text in
                                // the selected language is dropped.
                                var orderedOptions = additionalField.Options.OrderBy(o => o.SortOrder)?.ToList();

                                foreach(var o in orderedOptions)
                                {
                                    if(o.OptionValues.TryGetValue(_selectedLanguageId, out var optionValueText))
                                    {
                                        // Value and Description are both the localized text, so
                                        // the model stores the option's text in the language that
                                        // was selected when it was picked.
                                        defaultOptions.Add
                                            (
                                                new AdditionalFieldOptionViewModel
                                                {
                                                    Value = optionValueText,
                                                    Description = optionValueText
                                                }
                                            );
                                    }
                                }

                                // default rule
                                if(defaultOptions.Count > 0)
                                {
                                    // The stored value is read now and passed to the combo box,
                                    // which applies it when it loads.
                                    var currentValue = GetFieldValueFromModel(additionalField.SaveToField, ticketAddressViewModel);

                                    var textField = CreateTicketDropdownField(additionalField, text, defaultOptions, currentValue, ticketAddressViewModel.Id);

                                    Grid.SetColumn(textField, columnIndex);
                                    Grid.SetRow(textField, rowIndex);

                                    ticketGrid.Children.Add(textField);

                                    rowIndex++;
                                }
                            }
                        }

                    }
                }
            }

            // add copy button logic
            if(createTicketDetailsCopyButton)
            {
                // Placed in the row after the last field, because rowIndex has already been
                // advanced past it.
                var ticketDetailsCopyButtonControl = TicketDetailsCopyButton(ticketAddressViewModel.Id, isRebindingAfterCopiedDetails);

                Grid.SetColumn(ticketDetailsCopyButtonControl, columnIndex);
                Grid.SetRow(ticketDetailsCopyButtonControl, rowIndex);

                ticketGrid.Children.Add(ticketDetailsCopyButtonControl);
            }
        }
        else
        {
            // check if ticket type has any ticket address fields, if not unset field
            var isAnyTicketFieldRequired = ticketAddressViewModel.TicketType.CompanyRequired ||
                ticketAddressViewModel.TicketType.FirstNameRequired ||
                ticketAddressViewModel.TicketType.NameRequired ||
                ticketAddressViewModel.TicketType.AddressRequired ||
                ticketAddressViewModel.TicketType.PostalCodeAndCityRequired ||
                ticketAddressViewModel.TicketType.BirthDateRequired ||
                ticketAddressViewModel.TicketType.EmailRequired ||
                ticketAddressViewModel.TicketType.SendSMSOrder ||
                ticketAddressViewModel.TicketType.PhoneRequired ||
                ticketAddressViewModel.TicketType.CustomText1Mandatory ||
                ticketAddressViewModel.TicketType.CustomText2Mandatory ||
                !string.IsNullOrEmpty(ticketAddressViewModel.TicketType.CustomText3) ||
                !string.IsNullOrEmpty(ticketAddressViewModel.TicketType.CustomText4);

            if(!isAnyTicketFieldRequired)
            {
                // A null result tells callers to add no tab for this ticket.
                return null;
            }

            // Fields are stacked in a fixed order. The at most 13 possible fields fill exactly the
            // 13 rows created above.
            var columnIndex = 0;
            var rowIndex = 0;

            // ticket
            if(ticketAddressViewModel.TicketType.SalutationRequired)
            {
                // Each of these text fields binds to the view model property with the same name
                // and takes its label from the resource with that name.
                var salutationField = CreateTicketTextField("Salutation", ticketAddressViewModel.TicketType.SalutationMandatory);

                Grid.SetColumn(salutationField, columnIndex);
                Grid.SetRow(salutationField, rowIndex);

                ticketGrid.Children.Add(salutationField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.CompanyRequired)
            {
                var companyField = CreateTicketTextField("Company", ticketAddressViewModel.TicketType.CompanyMandatory);

                Grid.SetColumn(companyField, columnIndex);
                Grid.SetRow(companyField, rowIndex);

                ticketGrid.Children.Add(companyField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.FirstNameRequired)
            {
                var firstNameField = CreateTicketTextField("FirstName", ticketAddressViewModel.TicketType.FirstNameMandatory);

                Grid.SetColumn(firstNameField, columnIndex);
                Grid.SetRow(firstNameField, rowIndex);

                ticketGrid.Children.Add(firstNameField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.NameRequired)
            {
                var nameField = CreateTicketTextField("LastName", ticketAddressViewModel.TicketType.NameMandatory);

                Grid.SetColumn(nameField, columnIndex);
                Grid.SetRow(nameField, rowIndex);

                ticketGrid.Children.Add(nameField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.AddressRequired)
            {
                var streetField = CreateTicketTextField("Street", ticketAddressViewModel.TicketType.AddressMandatory);

                Grid.SetColumn(streetField, columnIndex);
                Grid.SetRow(streetField, rowIndex);

                ticketGrid.Children.Add(streetField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.PostalCodeAndCityRequired)
            {
                // One row holds two boxes that bind to PostCode and City. The "PostalCodeAndCity"
                // name only selects the label.
                var postCodeAndCityField = CreateTicketPostCodeAndCityFields("PostalCodeAndCity", ticketAddressViewModel.TicketType.PostalCodeAndCityMandatory);

                Grid.SetColumn(postCodeAndCityField, columnIndex);
                Grid.SetRow(postCodeAndCityField, rowIndex);

                ticketGrid.Children.Add(postCodeAndCityField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.BirthDateRequired)
            {
                var birthDateField = CreateTicketDateField("BirthDate", ticketAddressViewModel.TicketType.BirthDateMandatory);

                Grid.SetColumn(birthDateField, columnIndex);
                Grid.SetRow(birthDateField, rowIndex);

                ticketGrid.Children.Add(birthDateField);

                rowIndex++;
            }

            if(ticketAddressViewModel.TicketType.EmailRequired)
            {
                var emailField = CreateTicketEmailField("Email", ticketAddressViewModel.TicketType.EmailMandatory);

                Grid.SetColumn(emailField, columnIndex);
                Grid.SetRow(emailField, rowIndex);

                ticketGrid.Children.Add(emailField);

                rowIndex++;
            }

            // The phone is shown if SMS sending or a phone number is required, and it becomes
            // mandatory when either PhoneMandatory or SendSMSOrder is set. For example,
            // SendSMSOrder true with PhoneMandatory false still yields a required phone.
            if(ticketAddressViewModel.TicketType.SendSMSOrder || ticketAddressViewModel.TicketType.PhoneRequired)
            {
                var contactPhoneField = CreateTicketPhoneFields("CountryCode", "PhoneNumber", ticketAddressViewModel.TicketType.PhoneMandatory || ticketAddressViewModel.TicketType.SendSMSOrder);

                Grid.SetColumn(contactPhoneField, columnIndex);
                Grid.SetRow(contactPhoneField, rowIndex);

                ticketGrid.Children.Add(contactPhoneField);

                rowIndex++;
            }

            // Custom texts 1 and 2 appear whenever their text is not empty. The text becomes the
            // label, and the box binds to CustomValue1 or CustomValue2.
            if(!string.IsNullOrEmpty(ticketAddressViewModel.TicketType.CustomText1))
            {
                var customValue1Field = CreateTicketCustomTextField("CustomValue1", ticketAddressViewModel.TicketType.CustomText1, ticketAddressViewModel.TicketType.CustomText1Mandatory);

                Grid.SetColumn(customValue1Field, columnIndex);
                Grid.SetRow(customValue1Field, rowIndex);

                ticketGrid.Children.Add(customValue1Field);

                rowIndex++;
            }

            if(!string.IsNullOrEmpty(ticketAddressViewModel.TicketType.CustomText2))
            {
                var customValue2Field = CreateTicketCustomTextField("CustomValue2", ticketAddressViewModel.TicketType.CustomText2, ticketAddressViewModel.TicketType.CustomText2Mandatory);

                Grid.SetColumn(customValue2Field, columnIndex);
                Grid.SetRow(customValue2Field, rowIndex);

                ticketGrid.Children.Add(customValue2Field);

                rowIndex++;
            }

            // Custom texts 3 and 4 become checkboxes bound to CustomValue3 and CustomValue4, and
            // they are never mandatory.
            if(!string.IsNullOrEmpty(ticketAddressViewModel.TicketType.CustomText3))
            {
                var customValue3Field = CreateTicketCustomCheckBoxField("CustomValue3", ticketAddressViewModel.TicketType.CustomText3);

                Grid.SetColumn(customValue3Field, columnIndex);
                Grid.SetRow(customValue3Field, rowIndex);

                ticketGrid.Children.Add(customValue3Field);

                rowIndex++;
            }

            if(!string.IsNullOrEmpty(ticketAddressViewModel.TicketType.CustomText4))
            {
                var customValue4Field = CreateTicketCustomCheckBoxField("CustomValue4", ticketAddressViewModel.TicketType.CustomText4);

                Grid.SetColumn(customValue4Field, columnIndex);
                Grid.SetRow(customValue4Field, rowIndex);

                ticketGrid.Children.Add(customValue4Field);

                rowIndex++;
            }
        }
        // ValidateInputs casts each ticket tab's Content to ScrollViewer, so that wrapper has to
        // stay the direct content.
        var scrollViewer = new ScrollViewer
        {
            Margin = new Thickness
            {
                Left = 20,
                Top = 2,
                Right = 2,
                Bottom = 0
            },
        };

        scrollViewer.Content = ticketGrid;

        ticketTabItem.Content = scrollViewer;

        // Relative paths such as "FirstName" resolve against this ticket. SelectionChanged and
        // BindTicketsTabAgain also use this reference to map a tab back to its ticket.
        ticketTabItem.DataContext = ticketAddressViewModel;

        ticketTabItem.Style = _tabItemStyle;

        return ticketTabItem;
    }

    // copy ticket details button all controls
    private Grid TicketDetailsCopyButton(int firstTicketId, bool isRebindingAfterCopiedDetails = false)
    {
        // A one-row grid holds the button and, after a copy, a confirmation text in the same row.
        var ticketDetailsCopyButtonGrid = new Grid();

        var row = new RowDefinition
        {
            Height = GridLength.Auto
        };

        ticketDetailsCopyButtonGrid.RowDefinitions.Add(row);

        // CommandParameter carries the source ticket's Id as a boxed int. The click handler
        // unboxes it. Width NaN lets the button size to its text.
        var btnCopyTicketDetail = new Button
        {
            Name = "btnCopyTicketDetails",
            Content = _resourceManager.GetString("CopyTicketDetails"),
            Style = _btnGreyStyle,
            CommandParameter = firstTicketId,
            Width = double.NaN,
            HorizontalAlignment = HorizontalAlignment.Left,
            MinHeight = 45
        };

        btnCopyTicketDetail.Click += new RoutedEventHandler(CopyTicketDetails_Click);

        ticketDetailsCopyButtonGrid.Margin = new Thickness(0, 10, 10, 10);

        Grid.SetRow(btnCopyTicketDetail, 0);

        ticketDetailsCopyButtonGrid.Children.Add(btnCopyTicketDetail);

        // if rebinding after copied details add message
        if(isRebindingAfterCopiedDetails)
        {
            // Shown only when the tabs are rebuilt right after a copy. The next rebuild of this
            // tab, for example when the user returns to it, drops the text again.
            var copiedTextMessage = new TextBlock
            {
                Name = "txbCopiedMsg",
                Text = _resourceManager.GetString("TicketDetailsCopied"),
                Style = _txbMsg,
                HorizontalAlignment = HorizontalAlignment.Right
            };

            copiedTextMessage.Margin = new Thickness(10, 10, 0, 0);

            Grid.SetRow(copiedTextMessage, 0);

            ticketDetailsCopyButtonGrid.Children.Add(copiedTextMessage);
        }

        return ticketDetailsCopyButtonGrid;
    }

    // copy details button click all controls
    private void CopyTicketDetails_Click(object sender, RoutedEventArgs e)
    {
        // Every handler attached here is on a Button, but the cast is checked anyway.
        var button = sender as Button;

        if(button is not null)
        {
            // A direct unboxing cast, which works only because TicketDetailsCopyButton stores an
            // int. An Id of 0 or less is ignored.
            var firstTicketId = (int)button.CommandParameter;

            if(firstTicketId > 0)
            {
                var firstTicket = _ticketBookingAddressViewModel.TicketAddresses.FirstOrDefault(ta => ta.Id == firstTicketId);

                if(firstTicket is not null)
                {
                    // Without AdditionalFields there is no list of fields to copy, so nothing is
                    // changed and the tabs are not rebuilt.
                    if(firstTicket.TicketType.AdditionalFields is null)
                    {
                        return;
                    }

                    var firstTicketAdditionlaFields = JsonConvert.DeserializeObject<IList<AdditionalTicketTypeField>>(firstTicket.TicketType.AdditionalFields) ?? [];

                    // copy fields only from ticjets with the sale ticket type
                    foreach(var ticket in _ticketBookingAddressViewModel.TicketAddresses.Where(ta => ta.TicketTypeId == firstTicket.TicketTypeId && ta.Id != firstTicketId))
                    {
                        // Copies only the fields the source type defines in AdditionalFields. For
                        // example, a type that defines FirstName and Option2 overwrites exactly
                        // those two values on each target, even when the source value is empty.
                        foreach(var additionalField in firstTicketAdditionlaFields)
                        {
                            if(additionalField.SaveToField.HasValue)
                            {
                                // mapping fields
                                switch(additionalField.SaveToField.Value)
                                {
                                    case TicketFieldEnum.Option1:
                                        ticket.Option1 = firstTicket.Option1;
                                        break;
                                    case TicketFieldEnum.Option2:
                                        ticket.Option2 = firstTicket.Option2;
                                        break;
                                    case TicketFieldEnum.Option3:
                                        ticket.Option3 = firstTicket.Option3;
                                        break;
                                    case TicketFieldEnum.Option4:
                                        ticket.Option4 = firstTicket.Option4;
                                        break;
                                    case TicketFieldEnum.Option5:
                                        ticket.Option5 = firstTicket.Option5;
                                        break;
                                    case TicketFieldEnum.Option6:
                                        ticket.Option6 = firstTicket.Option6;
                                        break;
                                    case TicketFieldEnum.Option7:
                                        ticket.Option7 = firstTicket.Option7;
                                        break;
                                    case TicketFieldEnum.Option8:
                                        ticket.Option8 = firstTicket.Option8;
                                        break;
                                    case TicketFieldEnum.Option9:
                                        ticket.Option9 = firstTicket.Option9;
                                        break;
                                    case TicketFieldEnum.Option10:
                                        ticket.Option10 = firstTicket.Option10;
                                        break;
                                    case TicketFieldEnum.Option11:
                                        ticket.Option11 = firstTicket.Option11;
                                        break;
                                    case TicketFieldEnum.Option12:
                                        ticket.Option12 = firstTicket.Option12;
                                        break;
                                    case TicketFieldEnum.Option13:
                                        ticket.Option13 = firstTicket.Option13;
                                        break;
                                    case TicketFieldEnum.Option14:
                                        ticket.Option14 = firstTicket.Option14;
                                        break;
                                    case TicketFieldEnum.Option15:
                                        ticket.Option15 = firstTicket.Option15;
                                        break;
                                    case TicketFieldEnum.Option16:
                                        ticket.Option16 = firstTicket.Option16;
                                        break;
                                    case TicketFieldEnum.Option17:
                                        ticket.Option17 = firstTicket.Option17;
                                        break;
                                    case TicketFieldEnum.Option18:
                                        ticket.Option18 = firstTicket.Option18;
                                        break;
                                    case TicketFieldEnum.Option19:
                                        ticket.Option19 = firstTicket.Option19;
                                        break;
                                    case TicketFieldEnum.Option20:
                                        ticket.Option20 = firstTicket.Option20;
                                        break;
                                    case TicketFieldEnum.Salutation:
                                        ticket.Salutation = firstTicket.Salutation;
                                        break;
                                    case TicketFieldEnum.FirstName:
                                        ticket.FirstName = firstTicket.FirstName;
                                        break;
                                    case TicketFieldEnum.LastName:
                                        ticket.LastName = firstTicket.LastName;
                                        break;
                                    case TicketFieldEnum.Company:
                                        ticket.Company = firstTicket.Company;
                                        break;
                                    case TicketFieldEnum.BirthDate:
                                        ticket.BirthDate = firstTicket.BirthDate;
                                        break;
                                    case TicketFieldEnum.Street:
                                        ticket.Street = firstTicket.Street;
                                        break;
                                    case TicketFieldEnum.City:
                                        ticket.City = firstTicket.City;
                                        break;
                                    case TicketFieldEnum.PostCode:
                                        ticket.PostCode = firstTicket.PostCode;
                                        break;
                                    case TicketFieldEnum.Phone:
                                        ticket.Phone = firstTicket.Phone;
                                        break;
                                    case TicketFieldEnum.Email:
                                        ticket.Email = firstTicket.Email;
                                        break;
                                }
                            }
                        }
                    }

                    // rebind ticket tabs
                    BindTicketsTabAgain(isRebindingAfterCopiedDetails: true);
                }
            }
        }
    }

    // create ticket field (textbox) all controls 
    private Grid CreateTicketTextField(string fieldName, bool isMandatory = false)
    {
        // Two auto-height rows, with the label on top and the text box below. The other field
        // builders follow the same layout.
        var ticketTextFieldGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketTextFieldGrid.RowDefinitions.Add(row);
        }

        var fieldNameTextBlock = new TextBlock
        {
            Name = "txb" + fieldName,
            Text = _resourceManager.GetString(fieldName),
            Style = _txbStyle
        };

        Grid.SetRow(fieldNameTextBlock, 0);

        var fieldValueTextBox = new TextBox
        {
            Name = "txt" + fieldName,
            Style = _txtStyle
        };

        // Uses the field name as the binding path. With PropertyChanged, each keystroke is written
        // to the view model, and the rules attached below run on each write.
        var fieldValueTextBoxBinding = new Binding(fieldName)
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        // An optional field gets no rule and no error template, so ValidateInputs can never find
        // an error on it.
        if(isMandatory)
        {
            fieldValueTextBoxBinding.ValidatesOnDataErrors = true;
            fieldValueTextBoxBinding.NotifyOnValidationError = true;
            fieldValueTextBoxBinding.NotifyOnTargetUpdated = true;

            var emptyTextValidate = new EmptyTextValidate();

            fieldValueTextBoxBinding.ValidationRules.Add(emptyTextValidate);

            Validation.SetErrorTemplate(fieldValueTextBox, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        fieldValueTextBox.SetBinding(TextBox.TextProperty, fieldValueTextBoxBinding);

        Grid.SetRow(fieldValueTextBox, 1);

        ticketTextFieldGrid.Children.Add(fieldNameTextBlock);

        ticketTextFieldGrid.Children.Add(fieldValueTextBox);

        return ticketTextFieldGrid;
    }

    // create ticket field (textbox) all controls from AdditionalFields by SaveToField
    private Grid CreateTicketCustomTextField(string fieldName, string title, bool isMandatory = false)
    {
        // Works like CreateTicketTextField, except that the label is the given title instead of a
        // resource lookup. Callers pass a localized title or a custom text.
        var ticketTextFieldGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketTextFieldGrid.RowDefinitions.Add(row);
        }

        var fieldNameTextBlock = new TextBlock
        {
            Name = "txb" + fieldName,
            Text = title,
            Style = _txbStyle
        };

        Grid.SetRow(fieldNameTextBlock, 0);

        var fieldValueTextBox = new TextBox
        {
            Name = "txt" + fieldName,
            Style = _txtStyle
        };

        var fieldValueTextBoxBinding = new Binding(fieldName)
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        if(isMandatory)
        {
            fieldValueTextBoxBinding.ValidatesOnDataErrors = true;
            fieldValueTextBoxBinding.NotifyOnValidationError = true;
            fieldValueTextBoxBinding.NotifyOnTargetUpdated = true;

            var emptyTextValidate = new EmptyTextValidate();

            fieldValueTextBoxBinding.ValidationRules.Add(emptyTextValidate);

            Validation.SetErrorTemplate(fieldValueTextBox, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        fieldValueTextBox.SetBinding(TextBox.TextProperty, fieldValueTextBoxBinding);

        Grid.SetRow(fieldValueTextBox, 1);

        ticketTextFieldGrid.Children.Add(fieldNameTextBlock);

        ticketTextFieldGrid.Children.Add(fieldValueTextBox);

        return ticketTextFieldGrid;
    }

    // create custom field dropdown all controls multiple language options
    private Grid CreateTicketDropdownField(AdditionalTicketTypeField additionalField, string title, ObservableCollection<AdditionalFieldOptionViewModel> options, string currentValue, int ticketId)
    {
        // Builds a labelled combo box for one dropdown field of one ticket.
        var ticketTextFieldGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketTextFieldGrid.RowDefinitions.Add(row);
        }

        // The ticket Id is appended to the names. For example, Option3 on ticket 42 gives
        // "txbOption342" and "cmbOption342".
        var textBlock = new TextBlock
        {
            Name = "txb" + additionalField.SaveToField.ToString() + ticketId.ToString(),
            Text = title,
            Style = _txbStyle
        };

        Grid.SetRow(textBlock, 0);

        // select combobox
        var comboBox = new ComboBox
        {
            Name = "cmb" + additionalField.SaveToField.ToString() + ticketId.ToString(),
            Style = _cmbStyle,
            ItemsSource = options,
            DisplayMemberPath = "Description",
            SelectedValuePath = "Value"
        };

        var comboBoxBinding = new Binding(additionalField.SaveToField.ToString())
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        // if field is mandatory add set validation rule
        if(additionalField.IsMandatory)
        {
            comboBoxBinding.ValidatesOnDataErrors = true;
            comboBoxBinding.NotifyOnValidationError = true;
            comboBoxBinding.NotifyOnTargetUpdated = true;

            // The field is mandatory when the field's own IsMandatory flag is set.
            // EmptySelectionValidate is expected to reject the placeholder, whose Value is empty.
            var emptySelectedValueValidate = new EmptySelectionValidate();

            comboBoxBinding.ValidationRules.Add(emptySelectedValueValidate);

            var combobBoxValidationTemplate = (ControlTemplate)FindResource("validationComboBoxTemplate");

            if(combobBoxValidationTemplate is not null)
            {
                Validation.SetErrorTemplate(comboBox, combobBoxValidationTemplate);
            }
        }

        comboBox.SetBinding(ComboBox.SelectedValueProperty, comboBoxBinding);

        // The selection is applied on Loaded, using the currentValue captured when the tab was
        // built. For options ["", "Red", "Blue"] and currentValue "Blue", index 2 is chosen. A
        // value not in the list, such as "Green", falls back to index 0. The empty placeholder
        // value is then written back to the model through the two-way binding.
        comboBox.Loaded += (sender, e) =>
        {
            if(options.Count > 0)
            {
                var currentValueIndex = 0;

                if(!string.IsNullOrEmpty(currentValue))
                {
                    // Compares against Value, which is the localized text. A value saved under
                    // another language therefore finds no match and falls back to the placeholder.
                    currentValueIndex = options.Select((option, idx) => new { Option = option, Index = idx }).FirstOrDefault(x => x.Option.Value == currentValue)?.Index ?? 0;
                }

                comboBox.SelectedValue = options[currentValueIndex].Value;
            }
        };

        Grid.SetRow(comboBox, 1);

        ticketTextFieldGrid.Children.Add(textBlock);

        ticketTextFieldGrid.Children.Add(comboBox);

        return ticketTextFieldGrid;
    }

    // create custom field checkbox all controls
    private Grid CreateTicketCustomCheckBoxField(string fieldName, string customText)
    {
        // Two rows are created, but only the first is used.
        var ticketCheckBoxFieldGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketCheckBoxFieldGrid.RowDefinitions.Add(row);
        }

        var fieldCheckbox = new CheckBox
        {
            Name = "chb" + fieldName,
            Content = customText,
            Style = _chbStyle
        };

        var fieldCheckBoxBinding = new Binding(fieldName)
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        // The checkbox binds IsChecked two-way to the given property, with no rule and no error
        // template.
        fieldCheckbox.SetBinding(CheckBox.IsCheckedProperty, fieldCheckBoxBinding);

        Grid.SetRow(fieldCheckbox, 0);

        ticketCheckBoxFieldGrid.Children.Add(fieldCheckbox);

        return ticketCheckBoxFieldGrid;
    }

    // create ticket field (email) all controls 
    private Grid CreateTicketEmailField(string fieldName, bool isMandatory = false)
    {
        var ticketEmailFieldGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketEmailFieldGrid.RowDefinitions.Add(row);
        }

        var fieldNameTextBlock = new TextBlock
        {
            Name = "txb" + fieldName,
            Text = _resourceManager.GetString(fieldName),
            Style = _txbStyle
        };

        Grid.SetRow(fieldNameTextBlock, 0);

        var fieldValueTextBox = new TextBox
        {
            Name = "txt" + fieldName,
            Style = _txtStyle
        };

        // Email boxes always validate, whether mandatory or not. isRequired decides whether an
        // empty value is allowed.
        var fieldValueTextBoxBinding = new Binding(fieldName)
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            ValidatesOnDataErrors = true
        };

        // EmailValidate rule with isMandatory
        var emailValidate = new EmailValidate { isRequired = isMandatory };

        fieldValueTextBoxBinding.ValidationRules.Add(emailValidate);

        // add error template always for this one
        Validation.SetErrorTemplate(fieldValueTextBox, (ControlTemplate)FindResource("validationTexBoxTemplate"));

        fieldValueTextBox.SetBinding(TextBox.TextProperty, fieldValueTextBoxBinding);

        Grid.SetRow(fieldValueTextBox, 1);

        ticketEmailFieldGrid.Children.Add(fieldNameTextBlock);

        ticketEmailFieldGrid.Children.Add(fieldValueTextBox);

        return ticketEmailFieldGrid;
    }

    // create ticket field (date) all controls 
    private Grid CreateTicketDateField(string fieldName, bool isMandatory = false)
    {
        var ticketDateFieldGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketDateFieldGrid.RowDefinitions.Add(row);
        }

        var fieldNameTextBlock = new TextBlock
        {
            Name = "txb" + fieldName,
            Text = _resourceManager.GetString(fieldName),
            Style = _txbStyle
        };

        Grid.SetRow(fieldNameTextBlock, 0);

        var fieldValueTextBox = new TextBox
        {
            Name = "txt" + fieldName,
            Style = _txtStyle
        };

        // The birth date is typed as text into a TextBox; DateTimeValidate checks it, and is
        // required only when isMandatory is set.
        var fieldValueTextBoxBinding = new Binding(fieldName)
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            ValidatesOnDataErrors = true
        };

        // DateTimeValidate rule with isMandatory
        var dateTimeValidate = new DateTimeValidate { isRequired = isMandatory };

        fieldValueTextBoxBinding.ValidationRules.Add(dateTimeValidate);

        // add error template always for this one
        Validation.SetErrorTemplate(fieldValueTextBox, (ControlTemplate)FindResource("validationTexBoxTemplate"));

        fieldValueTextBox.SetBinding(TextBox.TextProperty, fieldValueTextBoxBinding);

        Grid.SetRow(fieldValueTextBox, 1);

        ticketDateFieldGrid.Children.Add(fieldNameTextBlock);

        ticketDateFieldGrid.Children.Add(fieldValueTextBox);

        return ticketDateFieldGrid;
    }

    // create ticket fields (postcode and city) all controls 
    private Grid CreateTicketPostCodeAndCityFields(string fieldName, bool isMandatory = false)
    {
        var ticketPostCodeAndCityFieldsGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketPostCodeAndCityFieldsGrid.RowDefinitions.Add(row);
        }

        var postCodeAndCityValueFieldGrid = new Grid();

        // Both columns have weight 75, so the postal code and the city each get half the width.
        for(var i = 0; i < 2; i++)
        {
            var column = new ColumnDefinition
            {
                Width = new GridLength(75, GridUnitType.Star)
            };

            postCodeAndCityValueFieldGrid.ColumnDefinitions.Add(column);
        }

        Grid.SetRow(postCodeAndCityValueFieldGrid, 1);

        var fieldNameTextBlock = new TextBlock
        {
            Name = "txb" + fieldName,
            Text = _resourceManager.GetString(fieldName),
            Style = _txbStyle
        };

        Grid.SetRow(fieldNameTextBlock, 0);

        var fieldValuePostCodeTextBox = new TextBox
        {
            Name = "txtPostCode",
            Style = _txtStyle,
            Margin = new Thickness
            {
                Right = 5
            }
        };

        var fieldValueCityTextBox = new TextBox
        {
            Name = "txtCity",
            Style = _txtStyle,
            Margin = new Thickness
            {
                Left = 5
            }
        };

        // The paths are fixed to PostCode and City whatever fieldName is; fieldName only names the
        // label and selects its text.
        var fieldValuePostCodeTextBoxBinding = new Binding("PostCode")
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        var fieldValueCityTextBoxBinding = new Binding("City")
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        if(isMandatory)
        {
            fieldValuePostCodeTextBoxBinding.ValidatesOnDataErrors = true;

            var emptyTextValidate = new EmptyTextValidate();

            fieldValuePostCodeTextBoxBinding.ValidationRules.Add(emptyTextValidate);

            Validation.SetErrorTemplate(fieldValuePostCodeTextBox, (ControlTemplate)FindResource("validationTexBoxTemplate"));

            fieldValueCityTextBoxBinding.ValidatesOnDataErrors = true;

            // Postal code and city each get their own rule instance and their own error template.
            var emptyTextValidate2 = new EmptyTextValidate();

            fieldValueCityTextBoxBinding.ValidationRules.Add(emptyTextValidate2);

            Validation.SetErrorTemplate(fieldValueCityTextBox, (ControlTemplate)FindResource("validationTexBoxTemplate"));
        }

        fieldValuePostCodeTextBox.SetBinding(TextBox.TextProperty, fieldValuePostCodeTextBoxBinding);
        fieldValueCityTextBox.SetBinding(TextBox.TextProperty, fieldValueCityTextBoxBinding);

        Grid.SetColumn(fieldValuePostCodeTextBox, 0);
        Grid.SetColumn(fieldValueCityTextBox, 1);

        postCodeAndCityValueFieldGrid.Children.Add(fieldValuePostCodeTextBox);
        postCodeAndCityValueFieldGrid.Children.Add(fieldValueCityTextBox);

        ticketPostCodeAndCityFieldsGrid.Children.Add(fieldNameTextBlock);
        ticketPostCodeAndCityFieldsGrid.Children.Add(postCodeAndCityValueFieldGrid);

        return ticketPostCodeAndCityFieldsGrid;
    }

    // create ticket fields (phone) all controls 
    private Grid CreateTicketPhoneFields(string fisrtFieldName, string secondFieldName, bool isMandatory = false)
    {
        var ticketContactPhoneFieldsGrid = new Grid();

        for(var i = 0; i < 2; i++)
        {
            var row = new RowDefinition
            {
                Height = GridLength.Auto
            };

            ticketContactPhoneFieldsGrid.RowDefinitions.Add(row);
        }

        var fieldNamesGrid = new Grid();

        // The label row and the value row both use 50:100 star columns. The dial code takes one
        // third and the number two thirds, so each label lines up over its box.
        var firstFieldColumn1 = new ColumnDefinition
        {
            Width = new GridLength(50, GridUnitType.Star)
        };

        fieldNamesGrid.ColumnDefinitions.Add(firstFieldColumn1);

        var firstFieldColumn2 = new ColumnDefinition
        {
            Width = new GridLength(100, GridUnitType.Star)
        };

        fieldNamesGrid.ColumnDefinitions.Add(firstFieldColumn2);

        Grid.SetRow(fieldNamesGrid, 0);

        var secondFieldValueGrid = new Grid();

        var secondFieldColumn1 = new ColumnDefinition
        {
            Width = new GridLength(50, GridUnitType.Star)
        };

        secondFieldValueGrid.ColumnDefinitions.Add(secondFieldColumn1);

        var secondFieldColumn2 = new ColumnDefinition
        {
            Width = new GridLength(100, GridUnitType.Star)
        };

        secondFieldValueGrid.ColumnDefinitions.Add(secondFieldColumn2);

        Grid.SetRow(secondFieldValueGrid, 1);

        var firstFieldNameTextBlock = new TextBlock
        {
            Name = "txb" + fisrtFieldName,
            Text = _resourceManager.GetString(fisrtFieldName),
            Style = _txbStyle
        };

        Grid.SetColumn(firstFieldNameTextBlock, 0);

        var secondFieldNameTextBlock = new TextBlock
        {
            Name = "txb" + secondFieldName,
            Text = _resourceManager.GetString(secondFieldName),
            Style = _txbStyle
        };

        Grid.SetColumn(secondFieldNameTextBlock, 1);

        fieldNamesGrid.Children.Add(firstFieldNameTextBlock);
        fieldNamesGrid.Children.Add(secondFieldNameTextBlock);

        var firstFieldValue = new TextBox
        {
            Style = _txtPhoneDialStyle,
            Margin = new Thickness
            {
                Right = 5
            }
        };

        var secondFieldValue = new TextBox
        {
            Style = _txtPhoneNumberStyle,
            Margin = new Thickness
            {
                Left = 5
            }
        };

        // The paths are fixed to PhoneDial and Phone; the two name parameters only select the
        // label texts.
        var firstFieldValueBinding = new Binding("PhoneDial")
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        var secondFieldValueBinding = new Binding("Phone")
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        };

        firstFieldValueBinding.ValidatesOnDataErrors = true;

        // Both phone rules are always attached, so format checks apply even when the phone is
        // optional. isRequired is switched on only for mandatory phones.
        var phoneDialValidate = new PhoneDialValidate();

        secondFieldValueBinding.ValidatesOnDataErrors = true;

        var phoneNumberValidate = new PhoneNumberValidate();

        // set rules required when mandatory
        if(isMandatory)
        {
            phoneDialValidate.isRequired = true;
            phoneNumberValidate.isRequired = true;
        }

        firstFieldValueBinding.ValidationRules.Add(phoneDialValidate);

        // add error templates
        Validation.SetErrorTemplate(firstFieldValue, (ControlTemplate)FindResource("validationTexBoxTemplate"));

        secondFieldValueBinding.ValidationRules.Add(phoneNumberValidate);

        // add error templates
        Validation.SetErrorTemplate(secondFieldValue, (ControlTemplate)FindResource("validationTexBoxTemplate"));

        firstFieldValue.SetBinding(TextBox.TextProperty, firstFieldValueBinding);
        secondFieldValue.SetBinding(TextBox.TextProperty, secondFieldValueBinding);

        Grid.SetColumn(firstFieldValue, 0);
        Grid.SetColumn(secondFieldValue, 1);

        secondFieldValueGrid.Children.Add(firstFieldValue);
        secondFieldValueGrid.Children.Add(secondFieldValue);

        ticketContactPhoneFieldsGrid.Children.Add(fieldNamesGrid);
        ticketContactPhoneFieldsGrid.Children.Add(secondFieldValueGrid);

        return ticketContactPhoneFieldsGrid;
    }

    // validate all address inputs and get error linst
    private bool ValidateInputs()
    {
        // Makes sure the tab control's layout is current before the tab contents are searched for
        // controls.
        tabControlAddresses.UpdateLayout();

        var items = tabControlAddresses.Items;

        var errorFlag = false;

        List<int> errorIndexes = [];

        // With PropertyChanged triggers, rules run only when text changes. Pushing each binding
        // explicitly runs them for fields the user never touched, for example an empty required
        // first name.
        txtOrderFirstName.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        txtOrderLastName.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        txtOrderAddress.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        txtOrderPostalCode.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        txtOrderCity.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        txtOrderEmail.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

        // Any error on the order fields marks tab 0 as having an error.
        if(Validation.GetHasError(txtOrderFirstName) ||
            Validation.GetHasError(txtOrderLastName) ||
            Validation.GetHasError(txtOrderAddress) ||
            Validation.GetHasError(txtOrderPostalCode) ||
            Validation.GetHasError(txtOrderCity) ||
            Validation.GetHasError(txtOrderEmail))
        {
            errorIndexes.Add(0);

            errorFlag = true;
        }

        // check validation on all txtbox controls and select combo controls
        for(var index = 1; index < tabControlAddresses.Items.Count; index++)
        {
            var scrollViewerTicket = (ScrollViewer)((TabItem)items[index]).Content;

            // get all childs
            var txtChildControls = scrollViewerTicket.GetChildControls<TextBox>();
            var cmbChildControls = scrollViewerTicket.GetChildControls<ComboBox>();

            // check txtboxes
            foreach(var item in txtChildControls)
            {
                // Each box's binding is pushed so that its rules run. A value that fails a rule is
                // not written to the view model.
                item.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

                if(Validation.GetHasError(item))
                {
                    errorFlag = true;

                    if(!errorIndexes.Contains(index))
                    {
                        errorIndexes.Add(index);
                    }
                }
            }

            // check select boxes
            foreach(var item in cmbChildControls)
            {
                // Combo boxes validate SelectedValue, so a mandatory dropdown still on its
                // placeholder is caught here.
                item.GetBindingExpression(ComboBox.SelectedValueProperty)?.UpdateSource();

                if(Validation.GetHasError(item))
                {
                    errorFlag = true;

                    if(!errorIndexes.Contains(index))
                    {
                        errorIndexes.Add(index);
                    }
                }
            }
        }

        // When nothing failed, the selected tab is left unchanged.
        if(!errorFlag)
        {
            return true;
        }

        // selected error index
        tabControlAddresses.SelectedIndex = errorIndexes[0];

        return false;
    }

    // back button click 
    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
        // Leaves without saving; any edits stay only in the view model.
        BackButtonClick?.Invoke(this, EventArgs.Empty);
    }

    // safe addres button all controls click
    private async void BtnSaveAddress_Click(object sender, RoutedEventArgs e)
    {
        // The caller is notified only when validation passed and every store call finished. A
        // failed validation has already shown the warning dialog.
        if(await SaveAddress())
        {
            SaveAddressButtonClick?.Invoke(this, EventArgs.Empty);
        }
    }

    // get field value from the ticket model
    private string GetFieldValueFromModel(TicketFieldEnum? field, TicketAddressViewModel ticketAddressViewModel)
    {
        // A null field, or one not listed below, yields an empty string. The dropdown treats that
        // as "no value", so the placeholder is selected.
        var value = "";

        if(field.HasValue)
        {
            value = field.Value switch
            {
                TicketFieldEnum.Option1 => ticketAddressViewModel.Option1,
                TicketFieldEnum.Option2 => ticketAddressViewModel.Option2,
                TicketFieldEnum.Option3 => ticketAddressViewModel.Option3,
                TicketFieldEnum.Option4 => ticketAddressViewModel.Option4,
                TicketFieldEnum.Option5 => ticketAddressViewModel.Option5,
                TicketFieldEnum.Option6 => ticketAddressViewModel.Option6,
                TicketFieldEnum.Option7 => ticketAddressViewModel.Option7,
                TicketFieldEnum.Option8 => ticketAddressViewModel.Option8,
                TicketFieldEnum.Option9 => ticketAddressViewModel.Option9,
                TicketFieldEnum.Option10 => ticketAddressViewModel.Option10,
                TicketFieldEnum.Option11 => ticketAddressViewModel.Option11,
                TicketFieldEnum.Option12 => ticketAddressViewModel.Option12,
                TicketFieldEnum.Option13 => ticketAddressViewModel.Option13,
                TicketFieldEnum.Option14 => ticketAddressViewModel.Option14,
                TicketFieldEnum.Option15 => ticketAddressViewModel.Option15,
                TicketFieldEnum.Option16 => ticketAddressViewModel.Option16,
                TicketFieldEnum.Option17 => ticketAddressViewModel.Option17,
                TicketFieldEnum.Option18 => ticketAddressViewModel.Option18,
                TicketFieldEnum.Option19 => ticketAddressViewModel.Option19,
                TicketFieldEnum.Option20 => ticketAddressViewModel.Option20,
                TicketFieldEnum.Salutation => ticketAddressViewModel.Salutation,
                TicketFieldEnum.FirstName => ticketAddressViewModel.FirstName,
                TicketFieldEnum.LastName => ticketAddressViewModel.LastName,
                TicketFieldEnum.Company => ticketAddressViewModel.Company,
                TicketFieldEnum.BirthDate => ticketAddressViewModel.BirthDate,
                TicketFieldEnum.Street => ticketAddressViewModel.Street,
                TicketFieldEnum.City => ticketAddressViewModel.City,
                TicketFieldEnum.PostCode => ticketAddressViewModel.PostCode,
                TicketFieldEnum.Phone => ticketAddressViewModel.Phone,
                TicketFieldEnum.Email => ticketAddressViewModel.Email,
                _ => "",
            };
        }

        return value;
    }

    /// <summary>
    /// Whenever the user moves to a ticket tab, that tab is rebuilt from the current view model
    /// values. This also resets the dropdown preselections captured when the tab was built.
    /// </summary>
    private void TabControlAddresses_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // if ticket tabs were not initialized
        if(!_ticketsTabItemsInitialized)
        {
            // Ignores the changes raised while BindAddresses or BindTicketsTabAgain remove, insert
            // or select tabs, so a rebuild cannot start another rebuild.
            return;
        }

        // SelectionChanged bubbles up from combo boxes inside the tabs. Only events raised by the
        // tab control itself are handled here.
        if(e.Source is TabControl)
        {
            var selectedTabItem = tabControlAddresses.SelectedItem as TabItem;

            if(selectedTabItem is not null)
            {
                // The order tab inherits the control's TicketBookingAddressViewModel as its
                // DataContext, so this cast yields null for it and nothing is rebuilt.
                var ticketAddressViewModel = selectedTabItem.DataContext as TicketAddressViewModel;

                if(ticketAddressViewModel is not null)
                {
                    BindTicketsTabAgain(ticketAddressViewModel.Id);
                }
            }
        }
    }

    /// <summary>
    /// Given a ticket Id, it rebuilds only that ticket's tab in place. Without an Id, it rebuilds
    /// every ticket tab the way BindAddresses does, but without mapping the order again.
    /// </summary>
    public void BindTicketsTabAgain(int? ticketId = null, bool isRebindingAfterCopiedDetails = false)
    {
        // update single ticket tab
        if(ticketId.HasValue)
        {
            var ticketAddressViewModel = _ticketBookingAddressViewModel.TicketAddresses.FirstOrDefault(ta => ta.Id == ticketId.Value);

            if(ticketAddressViewModel is not null)
            {
                // The view model's position is needed only to decide whether this ticket gets the
                // copy button.
                var ticketAddressViewModelIndex = _ticketBookingAddressViewModel.TicketAddresses.IndexOf(ticketAddressViewModel);

                // The tab is found by its view model, since tickets without fields have no tab
                // and tab positions can differ from view model positions.
                var ticketTabIndex = tabControlAddresses.Items.IndexOf(tabControlAddresses.Items.OfType<TabItem>().FirstOrDefault(t => t.DataContext == ticketAddressViewModel));

                // The tab index must be above 0, because 0 is the order tab and -1 means the
                // ticket has no tab. In either case nothing is rebuilt.
                if(ticketAddressViewModelIndex > -1 && ticketTabIndex > 0)
                {
                    // indicate is not initialized because tab is removed, fields must not be set to the model in this stage
                    _ticketsTabItemsInitialized = false;

                    // ticket tab index found above, the order tab 0 index is skipped
                    // remove ticket tab
                    tabControlAddresses.Items.RemoveAt(ticketTabIndex);

                    // Only the first ticket's tab carries the copy button, and only when there is
                    // more than one ticket, matching the rule used in BindAddresses.
                    var createTicketDetailsCopyButton = ticketAddressViewModelIndex == 0 && _ticketBookingAddressViewModel.TicketAddresses.Count > 1;

                    // add ticket tab
                    var ticketTabItem = CreateTicketTabItem(ticketAddressViewModel, createTicketDetailsCopyButton, isRebindingAfterCopiedDetails);

                    if(ticketTabItem is not null)
                    {
                        // Inserted at the old position, so the tab order stays the same. If the
                        // type now yields no tab, the old tab stays removed.
                        tabControlAddresses.Items.Insert(ticketTabIndex, ticketTabItem);

                        tabControlAddresses.SelectedItem = ticketTabItem;
                    }

                    // indicate UI control initialize process as complete
                    _ticketsTabItemsInitialized = true;

                    return;
                }
            }

            // An Id that matches no ticket, or no tab, changes nothing, and the method does not
            // fall through to a full rebuild.
            return;
        }

        // update tabs for whole model
        _ticketsTabItemsInitialized = false;

        if(tabControlAddresses.Items.Count > 1)
        {
            // Same teardown as in BindAddresses: all tabs from index 1 up are removed, from the
            // end backwards, and the order tab is kept.
            for(var i = tabControlAddresses.Items.Count - 1; i > 0; i--)
            {
                tabControlAddresses.Items.Remove(tabControlAddresses.Items[i]);
            }
        }

        var index = 0;

        foreach(var ticketAddress in _ticketBookingAddressViewModel.TicketAddresses)
        {
            var createTicketDetailsCopyButton = index == 0 && _ticketBookingAddressViewModel.TicketAddresses.Count > 1;

            // The copy-completed text is passed through to every tab, but only a tab that gets the
            // copy button can show it.
            var ticketTabItem = CreateTicketTabItem(ticketAddress, createTicketDetailsCopyButton, isRebindingAfterCopiedDetails);

            if(ticketTabItem is not null)
            {
                tabControlAddresses.Items.Add(ticketTabItem);

                // The first ticket's tab, which holds the copy button, is selected after a copy.
                // With a single ticket, the selection is not set here.
                if(createTicketDetailsCopyButton)
                {
                    tabControlAddresses.SelectedItem = ticketTabItem;
                }
            }

            index++;
        }

        // The tabs are complete, so user tab switches may rebuild tabs again.
        _ticketsTabItemsInitialized = true;
    }
}
