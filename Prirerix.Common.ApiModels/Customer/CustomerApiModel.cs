/*
 * Represents a customer for the API; the mapping constructor copies each field from the domain
 * Customer and turns its semicolon-separated tag string into an array.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Customer
{
    /// <summary>
    /// Customer API model
    /// </summary>
    public class CustomerApiModel
    {
        [Required]
        public int Id { get; set; }

        public int OrganizerId { get; set; }

        public string Email { get; set;  }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Company { get; set; }

        public string Street { get; set; }

        public string StreetNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        /// <summary>
        /// Validation accepts only values defined in CountryEnum; being an int, CountryId is 0 when
        /// omitted, which passes only if 0 is a defined member.
        /// </summary>
        [Required]
        [EnumDataType(typeof(CountryEnum))]
        public int CountryId { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// Null, not an empty array, when the customer has no tags.
        /// </summary>
        public string[] Tags { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public CustomerApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps a Customer to a Customer API Model
        /// </summary>
        public CustomerApiModel(Model.Customer customer)
        {
            // The customer argument is dereferenced directly, so null throws
            // NullReferenceException.
            Id = customer.Id;
            OrganizerId = customer.OrganizerId;
            Email = customer.Email;
            FirstName = customer.FirstName;
            LastName = customer.LastName;
            Company = customer.Company;
            Street = customer.Street;
            StreetNumber = customer.StreetNumber;
            PostalCode = customer.PostalCode;
            City = customer.City;
            CountryId = customer.CountryId;
            Remark = customer.Remark;
            // Split keeps empty entries, e.g. "vip;;press" gives three items with an empty middle
            // one, and a trailing semicolon gives a trailing empty item.
            if (!String.IsNullOrEmpty(customer.Tags)) Tags = customer.Tags.Split(';');
            CreatedDate = customer.CreatedDate;
            ModifiedDate = customer.ModifiedDate;
        }
    }
}
