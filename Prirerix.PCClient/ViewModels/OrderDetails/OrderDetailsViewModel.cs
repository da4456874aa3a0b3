/*
 * Two bindable view models for an order: one holds an order's invoice number, total, contact and
 * address fields and seven code strings, and the other groups an optional address model with a
 * selected ticket and a ticket list. The address model is filled either from a LocalOrder alone or
 * from an Order plus a separate Address. Both paths copy field by field through the public
 * setters. Each setter stores the value and then calls OnPropertyRaised with the property's name
 * as a string literal. It does not compare against the old value, so assigning the same value
 * still raises. Renaming a property without editing its literal leaves the two out of step.
 */
using System.Collections.Generic;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.OrderDetails
{
    /// <summary>
    /// Flat snapshot of one order's billing contact. Each property raises on set except AddressId,
    /// which is a plain auto-property and raises nothing.
    /// </summary>
    public class OrderAddressDetailsViewModel : NotifyPropertyViewModel
    {
        private int _invoiceNumber;
        private decimal _totalPrice;

        /// <summary>
        /// Neither constructor sets this field or _isVisible, so both stay false until a caller
        /// assigns them.
        /// </summary>
        private bool _isOrderCancelled;

        private string _company;
        private string _salutation;
        private string _title;
        private string _firstName;
        private string _name;
        private string _function;
        private string _street;
        private string _postCode;
        private string _city;
        private string _telephone;
        private string _mobile;
        private string _email;

        private string _code1;
        private string _code2;
        private string _code3;
        private string _code4;
        private string _code5;
        private string _code6;
        private string _code7;

        private bool _isVisible;

        public int InvoiceNumber
        {
            get => _invoiceNumber;
            set
            {
                _invoiceNumber = value;
                OnPropertyRaised("InvoiceNumber");
            }
        }

        public decimal TotalPrice
        {
            get => _totalPrice;
            set
            {
                _totalPrice = value;
                OnPropertyRaised("TotalPrice");
            }
        }

        public bool IsOrderCancelled
        {
            get => _isOrderCancelled;
            set
            {
                _isOrderCancelled = value;
                OnPropertyRaised("IsOrderCancelled");
            }
        }

        /// <summary>
        /// Only the Order-plus-Address constructor sets AddressId. The LocalOrder constructor
        /// leaves it at 0, and assigning it calls no OnPropertyRaised.
        /// </summary>
        public int AddressId { get; set; }

        public string Company
        {
            get => _company;
            set
            {
                _company = value;
                OnPropertyRaised("Company");
            }
        }

        public string Salutation
        {
            get => _salutation;
            set
            {
                _salutation = value;
                OnPropertyRaised("Salutation");
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyRaised("Title");
            }
        }

        public string FirstName
        {
            get => _firstName;
            set
            {
                _firstName = value;
                OnPropertyRaised("FirstName");
            }
        }

        /// <summary>
        /// Both constructors fill Name from the source's LastName, while FirstName is copied
        /// separately.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        public string Function
        {
            get => _function;
            set
            {
                _function = value;
                OnPropertyRaised("Function");
            }
        }

        public string Street
        {
            get => _street;
            set
            {
                _street = value;
                OnPropertyRaised("Street");
            }
        }

        public string PostCode
        {
            get => _postCode;
            set
            {
                _postCode = value;
                OnPropertyRaised("PostCode");
            }
        }

        public string City
        {
            get => _city;
            set
            {
                _city = value;
                OnPropertyRaised("City");
            }
        }

        public string Telephone
        {
            get => _telephone;
            set
            {
                _telephone = value;
                OnPropertyRaised("Telephone");
            }
        }

        public string Mobile
        {
            get => _mobile;
            set
            {
                _mobile = value;
                OnPropertyRaised("Mobile");
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                OnPropertyRaised("Email");
            }
        }

        public string Code1
        {
            get => _code1;
            set
            {
                _code1 = value;
                OnPropertyRaised("Code1");
            }
        }

        public string Code2
        {
            get => _code2;
            set
            {
                _code2 = value;
                OnPropertyRaised("Code2");
            }
        }

        public string Code3
        {
            get => _code3;
            set
            {
                _code3 = value;
                OnPropertyRaised("Code3");
            }
        }

        public string Code4
        {
            get => _code4;
            set
            {
                _code4 = value;
                OnPropertyRaised("Code4");
            }
        }

        public string Code5
        {
            get => _code5;
            set
            {
                _code5 = value;
                OnPropertyRaised("Code5");
            }
        }

        public string Code6
        {
            get => _code6;
            set
            {
                _code6 = value;
                OnPropertyRaised("Code6");
            }
        }

        public string Code7
        {
            get => _code7;
            set
            {
                _code7 = value;
                OnPropertyRaised("Code7");
            }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                OnPropertyRaised("IsVisible");
            }
        }

        /// <summary>
        /// Leaves every field at its default: numbers 0, flags false and strings null.
        /// </summary>
        public OrderAddressDetailsViewModel()
        {
        }

        /// <summary>
        /// Copies contact, address and code fields from a local order through the setters, so
        /// construction raises once per assigned property. A null localOrder throws
        /// NullReferenceException at the first member read.
        /// </summary>
        public OrderAddressDetailsViewModel(LocalOrder localOrder)
        { 
            Company = localOrder.Company;
            InvoiceNumber = localOrder.InvoiceNr;
            Salutation = localOrder.Salutation;
            Title = localOrder.Title;
            FirstName = localOrder.FirstName;
            Name = localOrder.LastName;
            Function = localOrder.Function;
            Street = localOrder.Street;
            PostCode = localOrder.PostalCode;
            City = localOrder.City;
            Telephone = localOrder.Phone;
            Mobile = localOrder.Mobile;
            Email = localOrder.Email;

            Code1 = localOrder.Code1;
            Code2 = localOrder.Code2;
            Code3 = localOrder.Code3;
            Code4 = localOrder.Code4;
            Code5 = localOrder.Code5;
            Code6 = localOrder.Code6;
            Code7 = localOrder.Code7;

            // IsModelChanged is reset after the copied fields are assigned, and TotalPrice below
            // is assigned after this reset.
            IsModelChanged = false;

            // TotalAmount is read through the IOrder interface, not as a member accessed directly
            // on LocalOrder.
            TotalPrice = ((IOrder)localOrder).TotalAmount;
        }

        /// <summary>
        /// Mixes two sources: the invoice number and total come from the order, while the id,
        /// contact, address and code fields come from the address. A null order or address throws
        /// NullReferenceException at its first member read.
        /// </summary>
        public OrderAddressDetailsViewModel(Order order, Address address)
        {
            InvoiceNumber = order.InvoiceNr;
            AddressId = address.Id;
            Company = address.CompanyName;
            Salutation = address.Salutation;
            Title = address.Title;
            FirstName = address.FirstName;
            Name = address.LastName;
            Function = address.Function;
            Street = address.Street;
            PostCode = address.PostCode;
            City = address.City;
            Telephone = address.Phone;
            Mobile = address.Mobile;
            Email = address.Email;

            Code1 = address.Code1;
            Code2 = address.Code2;
            Code3 = address.Code3;
            Code4 = address.Code4;
            Code5 = address.Code5;
            Code6 = address.Code6;
            Code7 = address.Code7;
            IsModelChanged = false;

            // As in the other constructor, the total is read through IOrder and assigned after
            // IsModelChanged has been reset.
            TotalPrice = ((IOrder)order).TotalAmount;
        }
    }

    /// <summary>
    /// Container for an order's detail view. OrderId is a plain auto-property with no notification,
    /// while every other member raises on assignment.
    /// </summary>
    public class OrderDetailsViewModel : NotifyPropertyViewModel
    { 
        public int OrderId { get; set; }

        private bool _isOfflineOrder;
        public bool IsOfflineOrder
        {
            get => _isOfflineOrder;
            set
            {
                _isOfflineOrder = value;
                OnPropertyRaised("IsOfflineOrder");
            }
        }

        /// <summary>
        /// Nullable and left null until a caller assigns one, since no constructor here creates it.
        /// </summary>
        private OrderAddressDetailsViewModel? _orderAddress;
        public OrderAddressDetailsViewModel? OrderAddress
        {
            get => _orderAddress;
            set
            {
                _orderAddress = value;
                OnPropertyRaised("OrderAddress");
            }
        }

        /// <summary>
        /// Holds one ticket model independently of Tickets; nothing here keeps it a member of that
        /// list or clears it when the list changes.
        /// </summary>
        private TicketDetailsViewModel? _selectedTicketDetails;
        public TicketDetailsViewModel? SelectedTicketDetails
        {
            get => _selectedTicketDetails;
            set
            {
                _selectedTicketDetails = value;
                OnPropertyRaised("SelectedTicketDetails");
            }
        }

        /// <summary>
        /// Raises only when the whole list is replaced. List&lt;T&gt; sends no change notifications
        /// itself, so adding or removing items in place is not signalled by this class.
        /// </summary>
        private List<TicketDetailsViewModel>? _tickets;
        public List<TicketDetailsViewModel>? Tickets
        {
            get => _tickets;
            set
            {
                _tickets = value;
                OnPropertyRaised("Tickets");
            }
        }
    }
}
