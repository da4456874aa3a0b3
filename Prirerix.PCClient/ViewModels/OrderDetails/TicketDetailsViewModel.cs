/*
 * Presents one ticket holder's details: ticket identity, price, status display, personal and
 * company contact data, custom values and twenty option fields. The two constructors copy the same
 * fields from a server Ticket or an offline LocalTicket, resolve the ticket type name for the
 * chosen language and compute a single cancelled flag. FullName and TicketCodeFormatted derive
 * display text from the copied values. Notifying setters assign the field and raise
 * PropertyChanged under a literal name on every assignment, while the plain auto-properties raise
 * nothing.
 */
using System;
using Prirerix.PCClient.ViewModels.Base;
using Prirerix.PCClient.Models;
using Prirerix.Common.Enumerations;
using System.Windows.Media;
using System.Text.RegularExpressions;
using Prirerix.Common.Business.Services;

namespace Prirerix.PCClient.ViewModels.OrderDetails
{
    /// <summary>
    /// Both constructors assign through the notifying setters, so building an instance raises one
    /// change event per copied field.
    /// </summary>
    public class TicketDetailsViewModel : NotifyPropertyViewModel
    {
        /// <summary>
        /// TicketId, TicketTypeId, TicketCode and Price are plain auto-properties: the constructors
        /// set them, but later changes raise no notification.
        /// </summary>
        public int TicketId { get; set; }
        public int TicketTypeId { get; set; }

        public string TicketCode {  get; set; }

        public decimal Price { get; set; }
        /// <summary>
        /// Neither constructor sets StatusColor or Status; they stay null until a caller assigns
        /// them.
        /// </summary>
        private SolidColorBrush _statusColor;
        public SolidColorBrush StatusColor
        {
            get { return _statusColor; }
            set
            {
                _statusColor = value;
                OnPropertyRaised("StatusColor");
            }
        }
        private string _status;
        public string Status
        {
            get { return _status; }
            set {
                _status = value;
                OnPropertyRaised("Status");
            }
        }
        /// <summary>
        /// Plain text that the constructors fill with the resolved ticket type name, or with "".
        /// </summary>
        public string TicketType {  get; set; }

        private string _company;
        public string Company
        {
            get { return _company; }
            set {
                _company = value;
                OnPropertyRaised("Company");
            }
        }

        private string _salutation;
        public string Salutation
        {
            get { return _salutation; }
            set { 
                _salutation = value;
                OnPropertyRaised("Salutation");
            }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { 
                _title = value;
                OnPropertyRaised("Title");
            }
        }

        private string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set {
                _firstName = value;
                OnPropertyRaised("FirstName");
            }
        }

        /// <summary>
        /// Name holds the last name, because both constructors copy LastName into it.
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { 
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        /// <summary>
        /// Joins the first name, one space and Name without trimming; a missing last name leaves a
        /// trailing space, and null parts become empty strings.
        /// </summary>
        public string FullName {
            get {
                return FirstName + " " + Name;
            }

        }

        /// <summary>
        /// Inserts a dot after every complete group of four characters, then trims trailing dots.
        /// "ABCDEFGHIJ" becomes "ABCD.EFGH.IJ", and "ABCDEFGH" becomes "ABCD.EFGH." and then
        /// "ABCD.EFGH". Codes of four or fewer characters come back unchanged, and a code that
        /// itself ends in dots loses them too. TicketCode must be non-null when this is read, since
        /// Regex.Replace rejects null input.
        /// </summary>
        public string TicketCodeFormatted {
            get {
                return Regex.Replace(TicketCode, ".{4}", "$0.").TrimEnd('.');
            }
        }

        private string _function;
        public string Function
        {
            get { return _function; }
            set {
                _function = value;
                OnPropertyRaised("Function");
            }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set { 
                _email = value;
                OnPropertyRaised("Email");
            }
        }

        private string _position;
        public string Position
        {
            get { return _position; }
            set { 
                _position = value;
                OnPropertyRaised("Position");
            }
        }

        /// <summary>
        /// BirthDate is kept as text exactly as the source supplies it; nothing here parses or
        /// formats it.
        /// </summary>
        private string _birthDate;
        public string BirthDate
        {
            get { return _birthDate; }
            set { 
                _birthDate = value;
                OnPropertyRaised("BirthDate");
            }
        }

        private string _additionalCompany;
        public string AdditionalCompany
        {
            get { return _additionalCompany; }
            set {
                _additionalCompany = value;
                OnPropertyRaised("AdditionalCompany");
            }
        }

        private string _street;
        public string Street
        {
            get { return _street; }
            set {
                _street = value;
                OnPropertyRaised("Street");
            }
        }

        private string _postOffice;
        public string PostOffice
        {
            get { return _postOffice; }
            set { 
                _postOffice = value;
                OnPropertyRaised("PostOffice");
            }
        }

        private string _postCode;
        public string PostCode
        {
            get { return _postCode; }
            set { 
                _postCode = value;
                OnPropertyRaised("PostCode");
            }
        }

        private string _city;
        public string City
        {
            get { return _city; }
            set { 
                _city = value;
                OnPropertyRaised("City");
            }
        }

        private string _country;
        public string Country
        {
            get { return _country; }
            set { 
                _country = value;
                OnPropertyRaised("Country");
            }
        }

        private string _phone;
        public string Phone
        {
            get { return _phone; }
            set { 
                _phone = value;
                OnPropertyRaised("Phone");
            }
        }

        private string _phoneDial;
        public string PhoneDial
        {
            get { return _phoneDial; }
            set { 
                _phoneDial = value;
                OnPropertyRaised("PhoneDial");
            }
        }

        private string _mobile;
        public string Mobile
        {
            get { return _mobile; }
            set { 
                _mobile = value;
                OnPropertyRaised("Mobile");
            }
        }

        private string _fax;
        public string Fax
        {
            get { return _fax; }
            set { 
                _fax = value;
                OnPropertyRaised("Fax");
            }
        }

        private string _url;
        public string Url
        {
            get { return _url; }
            set {
                _url = value;
                OnPropertyRaised("Url");
            }
        }

        private string _branch;
        public string Branch
        {
            get { return _branch; }
            set { 
                _branch = value;
                OnPropertyRaised("Branch");
            }
        }

        private string _companyEmail;
        public string CompanyEmail
        {
            get { return _companyEmail; }
            set { 
                _companyEmail = value;
                OnPropertyRaised("CompanyEmail");
            }
        }

        private string _customValue1;
        public string CustomValue1
        {
            get { return _customValue1; }
            set {
                _customValue1 = value;
                OnPropertyRaised("CustomValue1");
            }
        }

        private string _customValue2mail;
        public string CustomValue2
        {
            get { return _customValue2mail; }
            set { 
                _customValue2mail = value;
                OnPropertyRaised("CustomValue2");
            }
        }

        /// <summary>
        /// CustomValue3 and CustomValue4 are nullable, so an unset value stays distinct from false.
        /// </summary>
        private bool? _customValue3;
        public bool? CustomValue3
        {
            get { return _customValue3; }
            set {
                _customValue3 = value;
                OnPropertyRaised("CustomValue3");
            }
        }

        private bool? _customValue4;
        public bool? CustomValue4
        {
            get { return _customValue4; }
            set {
                _customValue4 = value;
                OnPropertyRaised("CustomValue4");
            }
        }

        /// <summary>
        /// Option1 to Option20 are free-text slots copied one-to-one from the same-numbered source
        /// fields; nothing in this class interprets them.
        /// </summary>
        private string _option1;
        public string Option1
        {
            get { return _option1; }
            set { 
                _option1 = value;
                OnPropertyRaised("Option1");
            }
        }

        private string _option2;
        public string Option2
        {
            get { return _option2; }
            set { 
                _option2 = value;
                OnPropertyRaised("Option2");
            }
        }

        private string _option3;
        public string Option3
        {
            get { return _option3; }
            set { 
                _option3 = value;
                OnPropertyRaised("Option3");
            }
        }

        private string _option4;
        public string Option4
        {
            get { return _option4; }
            set { 
                _option4 = value;
                OnPropertyRaised("Option4");
            }
        }

        private string _option5;
        public string Option5
        {
            get { return _option5; }
            set { 
                _option5 = value;
                OnPropertyRaised("Option5");
            }
        }

        private string _option6;
        public string Option6
        {
            get { return _option6; }
            set { 
                _option6 = value;
                OnPropertyRaised("Option6");
            }
        }

        private string _option7;
        public string Option7
        {
            get { return _option7; }
            set { 
                _option7 = value;
                OnPropertyRaised("Option7");
            }
        }

        private string _option8;
        public string Option8
        {
            get { return _option8; }
            set { 
                _option8 = value;
                OnPropertyRaised("Option8");
            }
        }

        private string _option9;
        public string Option9
        {
            get { return _option9; }
            set { 
                _option9 = value;
                OnPropertyRaised("Option9");
            }
        }

        private string _option10;
        public string Option10
        {
            get { return _option10; }
            set {
                _option10 = value;
                OnPropertyRaised("Option10");
            }
        }

        private string _option11;
        public string Option11
        {
            get { return _option11; }
            set {
                _option11 = value;
                OnPropertyRaised("Option11");
            }
        }

        private string _option12;
        public string Option12
        {
            get { return _option12; }
            set {
                _option12 = value;
                OnPropertyRaised("Option12");
            }
        }

        private string _option13;
        public string Option13
        {
            get { return _option13; }
            set {
                _option13 = value;
                OnPropertyRaised("Option13");
            }
        }

        private string _option14;
        public string Option14
        {
            get { return _option14; }
            set {
                _option14 = value;
                OnPropertyRaised("Option14");
            }
        }

        private string _option15;
        public string Option15
        {
            get { return _option15; }
            set {
                _option15 = value;
                OnPropertyRaised("Option15");
            }
        }

        private string _option16;
        public string Option16
        {
            get { return _option16; }
            set { 
                _option16 = value;
                OnPropertyRaised("Option16");
            }
        }

        private string _option17;
        public string Option17
        {
            get { return _option17; }
            set {
                _option17 = value;
                OnPropertyRaised("Option17");
            }
        }

        private string _option18;
        public string Option18
        {
            get { return _option18; }
            set { 
                _option18 = value;
                OnPropertyRaised("Option18");
            }
        }

        private string _option19;
        public string Option19
        {
            get { return _option19; }
            set {
                _option19 = value;
                OnPropertyRaised("Option19");
            }
        }

        private string _option20;
        public string Option20
        {
            get { return _option20; }
            set {
                _option20 = value;
                OnPropertyRaised("Option20");
            }
        }

        private bool _isTicketCancelled;
        public bool IsTicketCancelled
        {
            get { return _isTicketCancelled; }
            set { 
                _isTicketCancelled = value;
                OnPropertyRaised("IsTicketCancelled");
            }
        }

        /// <summary>
        /// Leaves every string null, so FullName reads " " and TicketCodeFormatted throws until
        /// TicketCode is set.
        /// </summary>
        public TicketDetailsViewModel() { }
        /// <summary>
        /// Copies every field from a server Ticket. Both ticket and ticket.TicketType must be
        /// non-null because both are dereferenced, and selectedLanguageId is used only to pick the
        /// ticket type name.
        /// </summary>
        public TicketDetailsViewModel(Ticket ticket, int selectedLanguageId) {
            TicketId = ticket.Id;
            // TicketCodeFormatted reads this value, so it depends on UniqueKey being non-null.
            TicketCode = ticket.UniqueKey;
            TicketTypeId = ticket.TicketTypeId;
            // A ticket without a price shows 0 here, the same as a price of zero.
            Price = ticket.Price.GetValueOrDefault();
            Company = ticket.Company;
            FirstName = ticket.FirstName;
            // The source LastName goes into Name, which FullName appends after the first name.
            Name = ticket.LastName;
            Email = ticket.Email;
            Salutation = ticket.Salutation;
            Title = ticket.Title;
            Function = ticket.Function;
            Position = ticket.Position;
            BirthDate = ticket.BirthDate;
            AdditionalCompany = ticket.AdditionalCompany;
            Street = ticket.Street;
            PostOffice = ticket.PostOffice;
            PostCode = ticket.PostCode;
            City = ticket.City;
            Country = ticket.Country;
            Phone = ticket.Phone;
            PhoneDial = ticket.PhoneDial;
            Mobile = ticket.Mobile;
            Fax = ticket.Fax;
            Url = ticket.Url;
            Branch = ticket.Branch;
            CompanyEmail = ticket.CompanyEmail;
            CustomValue1 = ticket.CustomValue1;
            CustomValue2 = ticket.CustomValue2;
            CustomValue3 = ticket.CustomValue3;
            CustomValue4 = ticket.CustomValue4;
            Option1 = ticket.Option1;
            Option2 = ticket.Option2;
            Option3 = ticket.Option3;
            Option4 = ticket.Option4;
            Option5 = ticket.Option5;
            Option6 = ticket.Option6;
            Option7 = ticket.Option7;
            Option8 = ticket.Option8;
            Option9 = ticket.Option9;
            Option10 = ticket.Option10;
            Option11 = ticket.Option11;
            Option12 = ticket.Option12;
            Option13 = ticket.Option13;
            Option14 = ticket.Option14;
            Option15 = ticket.Option15;
            Option16 = ticket.Option16;
            Option17 = ticket.Option17;
            Option18 = ticket.Option18;
            Option19 = ticket.Option19;
            Option20 = ticket.Option20;
            // Assigned after all the setters above have run, so whatever they may have left in
            // IsModelChanged is overwritten with false; a field copy placed below this line would
            // run after the reset.
            IsModelChanged = false;
            // The int is cast to LanguageEnum without a range check. The name comes from
            // CommonLanguageBusinessLogic.MostRecentByLanguage over TicketTypeInfos, keyed by Id,
            // with LanguageEnum.German and true as the remaining arguments. A null info list skips
            // the call, and a null result or a null Name both give "".
            TicketType = (ticket.TicketType.TicketTypeInfos != null) ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                (LanguageEnum)selectedLanguageId, ticket.TicketType.TicketTypeInfos, tti => tti.Id, LanguageEnum.German, true)?.Name ?? "" : "";
            // Either flag marks the ticket cancelled: IsCancelled false with CancelledByOrganizer
            // true still gives true, and only both false gives false.
            IsTicketCancelled = ticket.IsCancelled || ticket.CancelledByOrganizer;
        }

        /// <summary>
        /// Same field-for-field mapping for an offline LocalTicket, including the IsModelChanged
        /// reset and the ticket type lookup; localTicket and its TicketType must be non-null.
        /// </summary>
        public TicketDetailsViewModel(LocalTicket localTicket, int selectedLanguageId)
        {
            TicketId = localTicket.Id;
            TicketCode = localTicket.UniqueKey;
            TicketTypeId = localTicket.TicketTypeId;
            // As in the online path, a missing price becomes 0.
            Price = localTicket.Price.GetValueOrDefault();
            Company = localTicket.Company;
            FirstName = localTicket.FirstName;
            Name = localTicket.LastName;
            Email = localTicket.Email;
            Salutation = localTicket.Salutation;
            Title = localTicket.Title;
            Function = localTicket.Function;
            Position = localTicket.Position;
            BirthDate = localTicket.BirthDate;
            AdditionalCompany = localTicket.AdditionalCompany;
            Street = localTicket.Street;
            PostOffice = localTicket.PostOffice;
            PostCode = localTicket.PostCode;
            City = localTicket.City;
            Country = localTicket.Country;
            Phone = localTicket.Phone;
            PhoneDial = localTicket.PhoneDial;
            Mobile = localTicket.Mobile;
            Fax = localTicket.Fax;
            Url = localTicket.Url;
            Branch = localTicket.Branch;
            CompanyEmail = localTicket.CompanyEmail;
            CustomValue1 = localTicket.CustomValue1;
            CustomValue2 = localTicket.CustomValue2;
            CustomValue3 = localTicket.CustomValue3;
            CustomValue4 = localTicket.CustomValue4;
            Option1 = localTicket.Option1;
            Option2 = localTicket.Option2;
            Option3 = localTicket.Option3;
            Option4 = localTicket.Option4;
            Option5 = localTicket.Option5;
            Option6 = localTicket.Option6;
            Option7 = localTicket.Option7;
            Option8 = localTicket.Option8;
            Option9 = localTicket.Option9;
            Option10 = localTicket.Option10;
            Option11 = localTicket.Option11;
            Option12 = localTicket.Option12;
            Option13 = localTicket.Option13;
            Option14 = localTicket.Option14;
            Option14 = localTicket.Option14;
            Option15 = localTicket.Option15;
            Option16 = localTicket.Option16;
            Option17 = localTicket.Option17;
            Option18 = localTicket.Option18;
            Option19 = localTicket.Option19;
            Option20 = localTicket.Option20;
            IsModelChanged = false;
            // Same lookup as the online constructor, with the same cast, key selector and
            // remaining arguments, and the same "" fallbacks.
            TicketType = (localTicket.TicketType.TicketTypeInfos != null) ? CommonLanguageBusinessLogic.MostRecentByLanguage(
                (LanguageEnum)selectedLanguageId, localTicket.TicketType.TicketTypeInfos, tti => tti.Id, LanguageEnum.German, true)?.Name ?? "" : "";
            // Same cancellation rule as the online path: either flag alone is enough.
            IsTicketCancelled = localTicket.IsCancelled || localTicket.CancelledByOrganizer;
        }
    }
}
