/*
 * Holds an order's postal and contact address as a bindable object: an id plus company, names,
 * street, postal code, city, email and phone. Every member is a plain string or int with no
 * validation or formatting. Each setter stores the value and calls OnPropertyRaised with the
 * property name.
 */
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.TicketBookingAddress
{
    public class OrderAddressViewModel : NotifyPropertyViewModel
    {
        private int _id;
        private string _company;
        private string _firstName;
        /// <summary>
        /// Spelled _lastname with a lower-case n, while the property and its notification use
        /// LastName. A rename must keep the string in the setter equal to the property name.
        /// </summary>
        private string _lastname;
        private string _street;
        private string _postalCode;
        private string _city;
        private string _email;
        private string _phone;

        /// <summary>
        /// Leaves Id at 0 and every string null.
        /// </summary>
        public OrderAddressViewModel()
        {

        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }
        
        public string Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
                OnPropertyRaised("Company");
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
                OnPropertyRaised("FirstName");
            }
        }

        public string LastName
        {
            get
            {
                return _lastname;
            }
            set
            {
                _lastname = value;
                OnPropertyRaised("LastName");
            }
        }

        public string Street
        {
            get
            {
                return _street;
            }
            set
            {
                _street = value;
                OnPropertyRaised("Street");
            }
        }

        /// <summary>
        /// Stored as a string, so leading zeros and letters are kept as given.
        /// </summary>
        public string PostalCode
        {
            get
            {
                return _postalCode;
            }
            set
            {
                _postalCode = value;
                OnPropertyRaised("PostalCode");
            }
        }

        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
                OnPropertyRaised("City");
            }
        }

        /// <summary>
        /// Email and Phone are not checked for format here.
        /// </summary>
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                OnPropertyRaised("Email");
            }
        }

        public string Phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
                OnPropertyRaised("Phone");
            }
        }
    }
}
