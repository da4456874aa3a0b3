/*
 * Holds one ticket's address data: identifiers, personal and contact fields, four custom values,
 * the ticket's TicketTypeViewModel and twenty option strings. Each setter stores the value and
 * then calls OnPropertyRaised with the property name as a string literal, even when the value is
 * unchanged. Nothing here validates or formats input, and no property is derived from another, so
 * each one is filled and read on its own. TicketBookingAddressViewModel keeps these objects in its
 * TicketAddresses collection.
 */
namespace Prirerix.PCClient.ViewModels.TicketBookingAddress
{
    public class TicketAddressViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        /// <summary>
        /// Id and TicketTypeId stay 0 until set, because the constructor assigns nothing.
        /// </summary>
        private int _id;
        private int _ticketTypeId;
        private string _ticketCode;
        private string _salutation;
        private string _company;
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// The birth date is kept as text, so nothing is parsed, and any format, an empty string or
        /// null is stored unchanged.
        /// </summary>
        private string _birthDate;
        private string _postOffice;
        private string _street;
        /// <summary>
        /// The postal code is a string, so leading zeros as in 01234 are kept, which an int would
        /// drop.
        /// </summary>
        private string _postCode;
        private string _city;
        private string _country;
        /// <summary>
        /// Phone and PhoneDial are two separate strings, and setting one does not change the other.
        /// </summary>
        private string _phone;
        private string _phoneDial;
        /// <summary>
        /// Email is stored without any format check.
        /// </summary>
        private string _email;
        /// <summary>
        /// The first two custom values are strings and the last two are bools, so an unset string
        /// one reads null while an unset bool one reads false.
        /// </summary>
        private string _customValue1;
        private string _customValue2;
        private bool _customValue3;
        private bool _customValue4;
        /// <summary>
        /// The TicketType object and TicketTypeId are independent. Assigning a TicketTypeViewModel
        /// does not copy its Id into TicketTypeId, and changing TicketTypeId does not replace the
        /// object.
        /// </summary>
        private TicketTypeViewModel _ticketType;
        /// <summary>
        /// Each option has its own field with no shared storage, and every option starts null.
        /// </summary>
        private string _option1;
        private string _option2;
        private string _option3;
        private string _option4;
        private string _option5;
        private string _option6;
        private string _option7;
        private string _option8;
        private string _option9;
        private string _option10;
        private string _option11;
        private string _option12;
        private string _option13;
        private string _option14;
        private string _option15;
        private string _option16;
        private string _option17;
        private string _option18;
        private string _option19;
        private string _option20;

        #endregion
        #region Constructors

        /// <summary>
        /// Assigns nothing, so the ints start at 0, the bools false, and every string and
        /// TicketType null.
        /// </summary>
        public TicketAddressViewModel()
        {

        }

        #endregion
        #region Properties

        /// <summary>
        /// Id has a public setter and no guard, so it can still be changed after the object is
        /// bound.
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

        public int TicketTypeId
        {
            get { return _ticketTypeId; }
            set
            {
                _ticketTypeId = value;
                OnPropertyRaised("TicketTypeId");
            }
        }

        /// <summary>
        /// TicketCode is stored as given; this class neither generates nor checks it.
        /// </summary>
        public string TicketCode
        {
            get { return _ticketCode; }
            set
            {
                _ticketCode = value;
                OnPropertyRaised("TicketCode");
            }
        }

        public string Salutation
        {
            get { return _salutation; }
            set
            {
                _salutation = value;
                OnPropertyRaised("Salutation");
            }
        }

        public string Company
        {
            get { return _company; }
            set
            {
                _company = value;
                OnPropertyRaised("Company");
            }
        }

        /// <summary>
        /// FirstName and LastName are separate, and no combined name is built from them here.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                OnPropertyRaised("FirstName");
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                OnPropertyRaised("LastName");
            }
        }

        /// <summary>
        /// Assigning null or an empty string still calls OnPropertyRaised.
        /// </summary>
        public string BirthDate
        {
            get { return _birthDate; }
            set
            {
                _birthDate = value;
                OnPropertyRaised("BirthDate");
            }
        }

        public string PostOffice
        {
            get { return _postOffice; }
            set
            {
                _postOffice = value;
                OnPropertyRaised("PostOffice");
            }
        }

        public string Street
        {
            get { return _street; }
            set
            {
                _street = value;
                OnPropertyRaised("Street");
            }
        }

        public string PostCode
        {
            get { return _postCode; }
            set
            {
                _postCode = value;
                OnPropertyRaised("PostCode");
            }
        }

        /// <summary>
        /// City is free text with no lookup against PostCode or Country.
        /// </summary>
        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                OnPropertyRaised("City");
            }
        }

        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                OnPropertyRaised("Country");
            }
        }

        public string Phone
        {
            get { return _phone; }
            set
            {
                _phone = value;
                OnPropertyRaised("Phone");
            }
        }

        public string PhoneDial
        {
            get { return _phoneDial; }
            set
            {
                _phoneDial = value;
                OnPropertyRaised("PhoneDial");
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                OnPropertyRaised("Email");
            }
        }

        /// <summary>
        /// CustomValue1 can be null, empty or any text, and it starts as null.
        /// </summary>
        public string CustomValue1
        {
            get { return _customValue1; }
            set
            {
                _customValue1 = value;
                OnPropertyRaised("CustomValue1");
            }
        }

        public string CustomValue2
        {
            get { return _customValue2; }
            set
            {
                _customValue2 = value;
                OnPropertyRaised("CustomValue2");
            }
        }

        /// <summary>
        /// CustomValue3 is bool, not bool?, so it cannot hold a separate unanswered state: unset
        /// reads the same as false.
        /// </summary>
        public bool CustomValue3
        {
            get { return _customValue3; }
            set
            {
                _customValue3 = value;
                OnPropertyRaised("CustomValue3");
            }
        }

        public bool CustomValue4
        {
            get { return _customValue4; }
            set
            {
                _customValue4 = value;
                OnPropertyRaised("CustomValue4");
            }
        }

        /// <summary>
        /// Replacing the object raises only OnPropertyRaised("TicketType"). Changes made inside
        /// that TicketTypeViewModel are notified on that object, not on this one.
        /// </summary>
        public TicketTypeViewModel TicketType
        {
            get { return _ticketType; }
            set
            {
                _ticketType = value;
                OnPropertyRaised("TicketType");
            }
        }

        /// <summary>
        /// Option1 to Option20 share this pattern. Adding another option needs its own field,
        /// property and literal name.
        /// </summary>
        public string Option1
        {
            get { return _option1; }
            set
            {
                _option1 = value;
                OnPropertyRaised("Option1");
            }
        }

        public string Option2
        {
            get { return _option2; }
            set
            {
                _option2 = value;
                OnPropertyRaised("Option2");
            }
        }

        public string Option3
        {
            get { return _option3; }
            set
            {
                _option3 = value;
                OnPropertyRaised("Option3");
            }
        }

        public string Option4
        {
            get { return _option4; }
            set
            {
                _option4 = value;
                OnPropertyRaised("Option4");
            }
        }

        public string Option5
        {
            get { return _option5; }
            set
            {
                _option5 = value;
                OnPropertyRaised("Option5");
            }
        }

        public string Option6
        {
            get { return _option6; }
            set
            {
                _option6 = value;
                OnPropertyRaised("Option6");
            }
        }

        public string Option7
        {
            get { return _option7; }
            set
            {
                _option7 = value;
                OnPropertyRaised("Option7");
            }
        }

        public string Option8
        {
            get { return _option8; }
            set
            {
                _option8 = value;
                OnPropertyRaised("Option8");
            }
        }

        public string Option9
        {
            get { return _option9; }
            set
            {
                _option9 = value;
                OnPropertyRaised("Option9");
            }
        }

        public string Option10
        {
            get { return _option10; }
            set
            {
                _option10 = value;
                OnPropertyRaised("Option10");
            }
        }

        public string Option11
        {
            get { return _option11; }
            set
            {
                _option11 = value;
                OnPropertyRaised("Option11");
            }
        }

        public string Option12
        {
            get { return _option12; }
            set
            {
                _option12 = value;
                OnPropertyRaised("Option12");
            }
        }

        public string Option13
        {
            get { return _option13; }
            set
            {
                _option13 = value;
                OnPropertyRaised("Option13");
            }
        }

        public string Option14
        {
            get { return _option14; }
            set
            {
                _option14 = value;
                OnPropertyRaised("Option14");
            }
        }

        public string Option15
        {
            get { return _option15; }
            set
            {
                _option15 = value;
                OnPropertyRaised("Option15");
            }
        }

        public string Option16
        {
            get { return _option16; }
            set
            {
                _option16 = value;
                OnPropertyRaised("Option16");
            }
        }

        public string Option17
        {
            get { return _option17; }
            set
            {
                _option17 = value;
                OnPropertyRaised("Option17");
            }
        }

        public string Option18
        {
            get { return _option18; }
            set
            {
                _option18 = value;
                OnPropertyRaised("Option18");
            }
        }

        public string Option19
        {
            get { return _option19; }
            set
            {
                _option19 = value;
                OnPropertyRaised("Option19");
            }
        }

        public string Option20
        {
            get { return _option20; }
            set
            {
                _option20 = value;
                OnPropertyRaised("Option20");
            }
        }

        #endregion
    }
}
