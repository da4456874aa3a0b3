using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Base
{
    /// <summary>
    /// Customer address with billing, contact and delivery fields. MaxLength limits apply only when
    /// validation runs.
    /// </summary>
    public class AddressApiModel
    {
        #region Public properties

        /// <summary>
        /// Name of the company. Maximum of 255 characters.
        /// </summary>
        [MaxLength(255)]
        public String Company { get; set; }

        /// <summary>
        /// For example Dear, Sir or Madame. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String Salutation { get; set; }

        /// <summary>
        /// For example Dr. Maximum of 50 characters.
        /// </summary>
        [MaxLength(50)]
        public String Title { get; set; }

        /// <summary>
        /// First name of the contact. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String FirstName { get; set; }

        /// <summary>
        /// Name of the contact. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String Name { get; set; }

        /// <summary>
        /// Function of the contact, for example "Managing Director" or "IT Planning". Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String Function { get; set; }

        /// <summary>
        /// Street and street number. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String Street { get; set; }

        /// <summary>
        /// Zip code. Maximum of 50 characters.
        /// </summary>
        [MaxLength(50)]
        public String PostCode { get; set; }

        /// <summary>
        /// City. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String City { get; set; }

        /// <summary>
        /// Fix network number. Maximum of 50 characters.
        /// </summary>
        [MaxLength(50)]
        public String Telephone { get; set; }

        /// <summary>
        /// Mobile phone number. Maximum of 50 characters.
        /// </summary>
        [MaxLength(50)]
        public String Mobile { get; set; }

        /// <summary>
        /// Email.
        /// </summary>
        [MaxLength(200)]
        [RegularExpression("^[-\\w+.%]+@[\\w-.]+\\.[A-Za-z]{2,}$")]
        public String Email { get; set; }

        /// <summary>
        /// Additional email addresses to send a copy of the document.
        /// Maximum total length of all addresses is 255 characters. Separation character: semicolons.
        /// </summary>
        [MaxLength(255)]
        [RegularExpression("[-\\w+.%]+@[\\w-.]+\\.[A-Za-z]{2,}(?:\\s*;\\s*[-\\w+.%]+@[\\w-.]+\\.[A-Za-z]{2,}){0,}$")]
        public String CcEmail { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Unlimited length allowed. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        public String Code1 { get; set; }

        /// <summary>
        /// /// Available to the organizer for individual inputs, for example category of customer.
        /// Unlimited length allowed. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        public String Code2 { get; set; }

        /// <summary>
        /// /// Available to the organizer for individual inputs, for example category of customer.
        /// Unlimited length allowed. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        public String Code3 { get; set; }

        /// <summary>
        /// /// Available to the organizer for individual inputs, for example category of customer.
        /// Unlimited length allowed. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        public String Code4 { get; set; }

        /// <summary>
        /// /// Available to the organizer for individual inputs, for example category of customer.
        /// Unlimited length allowed. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        public String Code5 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code6 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code7 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code8 { get; set; }

        /// <summary>
        /// /// Available to the organizer for individual inputs, for example category of customer.
        /// Unlimited length allowed. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        public String Code9 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code10 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code11 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code12 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code13 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code14 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code15 { get; set; }

        /// <summary>
        /// Available to the organizer for individual inputs, for example category of customer.
        /// Maximum of 250 characters. At the moment, only strings are supported - no numeric YES/NO allowed.
        /// </summary>
        [MaxLength(250)]
        public String Code16 { get; set; }

        /// <summary>
        /// Additional address information. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String Address2 { get; set; }

        /// <summary>
        /// Customer country. This is an identificator.
        /// </summary>
        public Int32 CountryId { get; set; }


        /// <summary>
        /// Customer language.
        /// </summary>
        [EnumDataType(typeof(LanguageEnum))]
        public int? LanguageId { get; set; }


        /// <summary>
        /// Profession of the contact.
        /// </summary>
        public String Profession { get; set; }


        /// <summary>
        /// For example Dear, Sir or Madame. Maximum of 50 characters.
        /// </summary>
        [MaxLength(50)]
        public String DeliverySalutation { get; set; }

        /// <summary>
        /// Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String DeliveryFirstName { get; set; }

        /// <summary>
        /// Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String DeliveryLastName { get; set; }

        /// <summary>
        /// Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String DeliveryCompanyName { get; set; }

        /// <summary>
        /// Street and street number. Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String DeliveryStreet { get; set; }

        /// <summary>
        /// Zip code. Maximum of 50 characters.
        /// </summary>
        [MaxLength(50)]
        public String DeliveryPostCode { get; set; }

        /// <summary>
        /// Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String DeliveryCity { get; set; }

        /// <summary>
        /// Customer delivery country. Fetched from the Country Database Model.
        /// </summary>
        public Int32? DeliveryCountryId { get; set; }

        /// <summary>
        /// Enables/Disables the delivery details customer field.
        /// </summary>
        public Boolean? DeliveryActive { get; set; }

        /// <summary>
        /// Maximum of 100 characters.
        /// </summary>
        [MaxLength(100)]
        public String DeliveryCompanyName2 { get; set; }

        /// <summary>
        /// Maximum of 200 characters.
        /// </summary>
        [MaxLength(200)]
        public String DeliveryEmail { get; set; }

        /// <summary>
        /// Filled from the entity's LastModified value.
        /// </summary>
        public DateTime? ModifiedDate { get; set; }


        #endregion Public properties

        #region Public constructors

        public AddressApiModel()
        {
        }

        /// <summary>
        /// Maps entity names onto the API names: CompanyName becomes Company, LastName becomes Name
        /// and Phone becomes Telephone.
        /// </summary>
        public AddressApiModel(Model.Address address)
        {
            Company = address.CompanyName;
            Salutation = address.Salutation;
            Title = address.Title;
            FirstName = address.FirstName;
            Name = address.LastName;
            Function = address.Function;
            Street = address.Street;
            PostCode = address.PostCode;
            City = address.City;
            Email = address.Email;
            
            Code1 = address.Code1;
            Code2 = address.Code2;
            Code3 = address.Code3;
            Code4 = address.Code4;
            Code5 = address.Code5;
            Code6 = address.Code6;
            Code7 = address.Code7;
            Code8 = address.Code8;
            Code9 = address.Code9;
            Code10 = address.Code10;
            Code11 = address.Code11;
            Code12 = address.Code12;
            Code13 = address.Code13;
            Code14 = address.Code14;
            Code15 = address.Code15;
            Code16 = address.Code16;
            Address2 = address.Address2;
            // CountryId is not nullable, so a missing country arrives here as 0.
            CountryId = address.CountryId;
            LanguageId = address.LanguageId;
            Telephone = address.Phone;
            Mobile = address.Mobile;
            Profession = address.Profession;

            DeliveryCompanyName = address.DeliveryCompanyName;
            DeliveryFirstName = address.DeliveryFirstName;
            DeliveryLastName = address.DeliveryLastName;
            DeliverySalutation = address.DeliverySalutation;
            DeliveryPostCode = address.DeliveryPostCode;
            DeliveryStreet = address.DeliveryStreet;
            DeliveryCity = address.DeliveryCity;
            DeliveryCountryId = address.DeliveryCountryId;
            DeliveryCompanyName2 = address.DeliveryCompanyName2;
            DeliveryActive = address.DeliveryActive;
            DeliveryEmail = address.DeliveryEmail;
            ModifiedDate = address.LastModified;
            // CcEmail is copied as it is stored, so it is not checked against the semicolon
            // pattern here.
            CcEmail = address.CcEmail;
        }

        #endregion Public constructors
    }
}
