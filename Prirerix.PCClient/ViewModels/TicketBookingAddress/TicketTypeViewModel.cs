/*
 * Copies a TicketType model, together with one language-specific info record, into bindable
 * properties. For each of salutation, company, first name, name, birth date, address, postal code
 * and city, email and phone there is a Required flag and a Mandatory flag. Alongside these are an
 * SMS order flag, four custom texts with two mandatory flags, a name and an additional fields
 * string. The mapping constructor first picks the info record and then sets every property through
 * its setter. It maps nullable model flags to false, and a missing record to an empty name and
 * null texts. Each setter calls OnPropertyRaised with the property name.
 */
using System.Linq;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ViewModels.TicketBookingAddress
{
    public class TicketTypeViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        private int _id;
        /// <summary>
        /// The underscore members after _id are private auto-properties rather than fields. The
        /// public properties read and write them in the same way, each adding an OnPropertyRaised
        /// call.
        /// </summary>
        private string _name { get; set; }
        private bool _salutationRequired { get; set; }
        private bool _salutationMandatory { get; set; }
        private bool _companyRequired { get; set; }
        private bool _companyMandatory { get; set; }
        private bool _firstNameRequired { get; set; }
        private bool _firstNameMandatory { get; set; }
        private bool _nameRequired { get; set; }
        private bool _nameMandatory { get; set; }
        private bool _birthDateRequired { get; set; }
        private bool _birthDateMandatory { get; set; }
        private bool _addressRequired { get; set; }
        private bool _addressMandatory { get; set; }
        private bool _postalCodeAndCityRequired { get; set; }
        private bool _postalCodeAndCityMandatory { get; set; }
        private bool _emailRequired { get; set; }
        private bool _emailMandatory { get; set; }
        private bool _sendSMSOrder { get; set; }
        private bool _phoneRequired { get; set; }
        private bool _phoneMandatory { get; set; }
        private bool _customText1Mandatory { get; set; }
        private string _customText1 { get; set; }
        private bool _customText2Mandatory { get; set; }
        private string _customText2 { get; set; }
        private string _customText3 { get; set; }
        private string _customText4 { get; set; }
        private string _additionalFields { get; set; }

        #endregion
        #region Constructors

        /// <summary>
        /// Leaves every flag false and Id at 0, with Name and all texts null. The other constructor
        /// differs here: it sets Name to an empty string when there is no info record.
        /// </summary>
        public TicketTypeViewModel()
        {

        }

        /// <summary>
        /// Needs a non-null ticketType with non-null TicketTypeInfos, because the first statement
        /// dereferences both and throws otherwise. Every property is then set through its setter,
        /// so OnPropertyRaised runs once per property during construction.
        /// </summary>
        public TicketTypeViewModel(TicketType ticketType, int selectedLanguageId)
        {
            // Checking Any first means MostRecentByLanguage is called only with a non-empty
            // collection; with no infos, ticketTypeInfo is null and every ?. below falls back. The
            // int language id is cast to LanguageEnum without a range check, and C# allows a cast
            // value that matches no member.
            var ticketTypeInfo = ticketType.TicketTypeInfos.Any()
                ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)selectedLanguageId, ticketType.TicketTypeInfos, tti => tti.Id)
                : null;

            Id = ticketType.Id;
            // Example: a ticket type with no infos gets Name as an empty string, not null, while
            // CustomText1 to CustomText4 stay null and both custom text mandatory flags become
            // false.
            Name = ticketTypeInfo?.Name ?? "";
            // The salutation flags are copied directly because they are plain bool on the model.
            // Every other flag below is nullable there and uses ?? false, so a null flag reads as
            // false.
            SalutationRequired = ticketType.SalutationRequired;
            SalutationMandatory = ticketType.SalutationMandatory;
            // Example: CompanyRequired null on the model gives false, and true stays true, so
            // false and null look the same after mapping.
            CompanyRequired = ticketType.CompanyRequired ?? false;
            CompanyMandatory = ticketType.CompanyMandatory ?? false;
            FirstNameRequired = ticketType.FirstNameRequired ?? false;
            FirstNameMandatory = ticketType.FirstNameMandatory ?? false;
            NameRequired = ticketType.NameRequired ?? false;
            NameMandatory = ticketType.NameMandatory ?? false;
            BirthDateRequired = ticketType.BirthDateRequired ?? false;
            BirthDateMandatory = ticketType.BirthDateMandatory ?? false;
            AddressRequired = ticketType.AddressRequired ?? false;
            AddressMandatory = ticketType.AddressMandatory ?? false;
            PostalCodeAndCityRequired = ticketType.PostalCodeAndCityRequired ?? false;
            PostalCodeAndCityMandatory = ticketType.PostalCodeAndCityMandatory ?? false;
            EmailRequired = ticketType.EmailRequired ?? false;
            EmailMandatory = ticketType.EmailMandatory ?? false;
            // SendSMSOrder has no Mandatory partner, but it maps null to false like the flags
            // around it.
            SendSMSOrder = ticketType.SendSMSOrder ?? false;
            PhoneRequired = ticketType.PhoneRequired ?? false;
            PhoneMandatory = ticketType.PhoneMandatory ?? false;
            // The custom texts and their two mandatory flags come from the chosen info record
            // rather than the ticket type. Only CustomText1 and CustomText2 have a mandatory flag.
            CustomText1 = ticketTypeInfo?.CustomText1;
            CustomText2 = ticketTypeInfo?.CustomText2;
            CustomText1Mandatory = ticketTypeInfo?.CustomText1Mandatory ?? false;
            CustomText2Mandatory = ticketTypeInfo?.CustomText2Mandatory ?? false;
            CustomText3 = ticketTypeInfo?.CustomText3;
            CustomText4 = ticketTypeInfo?.CustomText4;
            // AdditionalFields is copied as an unparsed string, so null stays null.
            AdditionalFields = ticketType.AdditionalFields;
        }
        #endregion
        #region Properties

        /// <summary>
        /// The mapping constructor copies Id from ticketType.Id, but the public setter lets it
        /// differ from the source model afterwards.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        /// <summary>
        /// A Required flag and its Mandatory partner are two separate values, and setting one never
        /// changes the other.
        /// </summary>
        public bool SalutationRequired
        {
            get { return _salutationRequired; }
            set
            {
                _salutationRequired = value;
                OnPropertyRaised("SalutationRequired");
            }
        }

        public bool SalutationMandatory
        {
            get { return _salutationMandatory; }
            set
            {
                _salutationMandatory = value;
                OnPropertyRaised("SalutationMandatory");
            }
        }

        public bool CompanyRequired
        {
            get { return _companyRequired; }
            set
            {
                _companyRequired = value;
                OnPropertyRaised("CompanyRequired");
            }
        }

        public bool CompanyMandatory
        {
            get { return _companyMandatory; }
            set
            {
                _companyMandatory = value;
                OnPropertyRaised("CompanyMandatory");
            }
        }

        public bool FirstNameRequired
        {
            get { return _firstNameRequired; }
            set
            {
                _firstNameRequired = value;
                OnPropertyRaised("FirstNameRequired");
            }
        }

        public bool FirstNameMandatory
        {
            get { return _firstNameMandatory; }
            set
            {
                _firstNameMandatory = value;
                OnPropertyRaised("FirstNameMandatory");
            }
        }

        public bool NameRequired
        {
            get { return _nameRequired; }
            set
            {
                _nameRequired = value;
                OnPropertyRaised("NameRequired");
            }
        }

        public bool NameMandatory
        {
            get { return _nameMandatory; }
            set
            {
                _nameMandatory = value;
                OnPropertyRaised("NameMandatory");
            }
        }

        public bool BirthDateRequired
        {
            get { return _birthDateRequired; }
            set
            {
                _birthDateRequired = value;
                OnPropertyRaised("BirthDateRequired");
            }
        }

        public bool BirthDateMandatory
        {
            get { return _birthDateMandatory; }
            set
            {
                _birthDateMandatory = value;
                OnPropertyRaised("BirthDateMandatory");
            }
        }

        public bool AddressRequired
        {
            get { return _addressRequired; }
            set
            {
                _addressRequired = value;
                OnPropertyRaised("AddressRequired");
            }
        }

        public bool AddressMandatory
        {
            get { return _addressMandatory; }
            set
            {
                _addressMandatory = value;
                OnPropertyRaised("AddressMandatory");
            }
        }

        public bool PostalCodeAndCityRequired
        {
            get { return _postalCodeAndCityRequired; }
            set
            {
                _postalCodeAndCityRequired = value;
                OnPropertyRaised("PostalCodeAndCityRequired");
            }
        }

        public bool PostalCodeAndCityMandatory
        {
            get { return _postalCodeAndCityMandatory; }
            set
            {
                _postalCodeAndCityMandatory = value;
                OnPropertyRaised("PostalCodeAndCityMandatory");
            }
        }

        public bool EmailRequired
        {
            get { return _emailRequired; }
            set
            {
                _emailRequired = value;
                OnPropertyRaised("EmailRequired");
            }
        }

        public bool EmailMandatory
        {
            get { return _emailMandatory; }
            set
            {
                _emailMandatory = value;
                OnPropertyRaised("EmailMandatory");
            }
        }

        public bool SendSMSOrder
        {
            get { return _sendSMSOrder; }
            set
            {
                _sendSMSOrder = value;
                OnPropertyRaised("SendSMSOrder");
            }
        }

        public bool PhoneRequired
        {
            get { return _phoneRequired; }
            set
            {
                _phoneRequired = value;
                OnPropertyRaised("PhoneRequired");
            }
        }

        public bool PhoneMandatory
        {
            get { return _phoneMandatory; }
            set
            {
                _phoneMandatory = value;
                OnPropertyRaised("PhoneMandatory");
            }
        }

        public bool CustomText1Mandatory
        {
            get { return _customText1Mandatory; }
            set
            {
                _customText1Mandatory = value;
                OnPropertyRaised("CustomText1Mandatory");
            }
        }

        public string CustomText1
        {
            get { return _customText1; }
            set
            {
                _customText1 = value;
                OnPropertyRaised("CustomText1");
            }
        }

        public bool CustomText2Mandatory
        {
            get { return _customText2Mandatory; }
            set
            {
                _customText2Mandatory = value;
                OnPropertyRaised("CustomText2Mandatory");
            }
        }

        public string CustomText2
        {
            get { return _customText2; }
            set
            {
                _customText2 = value;
                OnPropertyRaised("CustomText2");
            }
        }

        public string CustomText3
        {
            get { return _customText3; }
            set
            {
                _customText3 = value;
                OnPropertyRaised("CustomText3");
            }
        }

        public string CustomText4
        {
            get { return _customText4; }
            set
            {
                _customText4 = value;
                OnPropertyRaised("CustomText4");
            }
        }

        /// <summary>
        /// AdditionalFields is kept as raw text, and nothing here splits it into separate fields.
        /// </summary>
        public string AdditionalFields
        {
            get { return _additionalFields; }
            set
            {
                _additionalFields = value;
                OnPropertyRaised("AdditionalFields");
            }
        }
        #endregion
    }
}
