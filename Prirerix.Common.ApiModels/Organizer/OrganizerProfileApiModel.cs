/*
 * Organizer profile with login data, public links and images, contact address, payment and bank
 * data, invoicing options and feature switches. Validation is attribute-driven: length caps on
 * text, enum-membership checks on id fields, a password confirmation and an address-list pattern
 * for CC mail. The second constructor flattens a Model.Organizer and an optional Model.Address
 * into one object. Organizer values are copied as they stand, while missing address text becomes
 * an empty string and missing address numbers or flags stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using Prirerix.Common.Utilities.ValidationAttributes;

namespace Prirerix.Common.ApiModels.Organizer
{
    public class OrganizerProfileApiModel
    {
        /// <summary>
        /// Required adds nothing on a non-nullable int; the Range is what turns an unset 0 into a
        /// validation error.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        /// <summary>
        /// Range skips null, so an absent address id passes, while 0 or a negative id fails.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? AddressId { get; set; }

        [Range(1, int.MaxValue)]
        public int? LoginUserId { get; set; }

        [MaxLength(100)]
        public string Username { get; set; }

        [MaxLength(30)]
        public virtual string NewPassword { get; set; }

        /// <summary>
        /// Compare requires CopyNewPassword to equal NewPassword exactly; leaving both null also
        /// passes.
        /// </summary>
        [Compare("NewPassword")]
        public virtual string CopyNewPassword { get; set; }
        public DateTime? BirthDate { get; set; }

        [MaxLength(255)]
        public virtual string LogoImageForHeader { get; set; }

        [MaxLength(255)]
        public string OrganizerDisplayName { get; set; }
        [MaxLength(255)]
        public string UrlWebsite { get; set; }
        [MaxLength(255)]
        public string UrlFacebook { get; set; }
        [MaxLength(255)]
        public string UrlTwitter { get; set; }
        [MaxLength(255)]
        public string UrlInstagram { get; set; }
        [MaxLength(255)]
        public string UrlXing { get; set; }
        [MaxLength(255)]
        public string UrlLinkedIn { get; set; }
        [MaxLength(255)]
        public string BannerImage { get; set; }
        [MaxLength(255)]
        public string LogoImage { get; set; }
        public bool? IsNewsletterDoubleOptInProgress { get; set; }
        [MaxLength(50)]
        public string Salutation { get; set; }
        [MaxLength(50)]
        public string Title { get; set; }

        [MaxLength(100)]
        public string FirstName { get; set; }

        [MaxLength(100)]
        public string LastName { get; set; }

        [MaxLength(255)]
        public string CompanyName { get; set; }

        [MaxLength(200)]
        public string Street { get; set; }

        [MaxLength(50)]
        public string PostCode { get; set; }

        [MaxLength(100)]
        public string City { get; set; }

        /// <summary>
        /// EnumDataType accepts only numbers defined in CountryEnum and skips the check for null;
        /// the same rule applies to the other enum-checked ids below.
        /// </summary>
        [EnumDataType(typeof(CountryEnum))]
        public int? CountryId { get; set; }

        [EnumDataType(typeof(LanguageEnum))]
        public int? LanguageId { get; set; }

        [MaxLength(50)]
        public string Phone { get; set; }

        [MaxLength(50)]
        public string Mobile { get; set; }

        /// <summary>
        /// Two checks stack here: the custom address format rule and a 200-character cap.
        /// </summary>
        [PrirerixEmailAddress]
        [MaxLength(200)]
        public string Email { get; set; }

        [MaxLength(255)]
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string CcEmail { get; set; }

        [MaxLength(50)]
        public string IBANCode { get; set; }

        [MaxLength(500)]
        public string PaymentName { get; set; }

        [MaxLength(200)]
        public string PaymentStreet { get; set; }

        [MaxLength(100)]
        public string PaymentCity { get; set; }

        [MaxLength(50)]
        public string PaymentPostCode { get; set; }

        [EnumDataType(typeof(CountryEnum))]
        public int? PaymentCountryId { get; set; }

        [MaxLength(100)]
        public string PostOfficeBox { get; set; }

        [MaxLength(100)]
        public string Address2 { get; set; }

        [EnumDataType(typeof(OrganizerTypeEnum))]
        public int? OrganizerType { get; set; }

        [MaxLength(50)]
        public string BankIdentifierCode { get; set; }
        /// <summary>
        /// Neither staff id has a Range check, so any value, including 0 or a negative one, passes
        /// validation.
        /// </summary>
        public int? SalesStaffId { get; set; }
        public int? SupportStaffId { get; set; }

        [EnumDataType(typeof(CurrencyEnum))]
        public int? CurrencyId { get; set; }
        public decimal? InvoiceCost { get; set; }
        public decimal? InvoiceCostVat { get; set; }
        public bool? SupressEmailReminder { get; set; }
        public bool? ModifyBuyerAddress { get; set; }
        public bool? IsActive { get; set; }
        public bool? PreventChanges { get; set; }

        public virtual bool? NoCockpitMutation { get; set; }
        public bool? TicketBuyerNewsLetter { get; set; }
        public bool? OrganizerNewsLetter { get; set; }
        public bool? NoVatOnCommission { get; set; }
        public string VATNumber { get; set; }

        public virtual bool SummarizePaymentsIfPossible { get; set; }

        public virtual bool? LifecycleMailsActive { get; set; }
        public string Remarks { get; set; }

        [MaxLength(30)]
        public virtual string PrirerixPassword { get; set; }
        public virtual string BannerImagePath { get; set; }
        public virtual string LogoImagePath { get; set; }
        public bool? DontShowInsurance { get; set; }
        public bool? DontSendTicketBuyerData { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value binds as 0, and EnumDataType then passes only if 0 is a
        /// defined InvoiceSendOptionEnum member.
        /// </summary>
        [EnumDataType(typeof(InvoiceSendOptionEnum))]
        public int InvoiceSendOption { get; set; }
        public bool CanCancelUnpaidOrdersAndTickets { get; set; }
        public int PaymentReminderStartType { get; set; }
        public bool NoClimatePartner { get; set; }
        public string GoogleAnalytics4Tracker { get; set; }
        public string FacebookPixelId { get; set; }

        /// <summary>
        /// Leaves every property at its default, for callers that fill the model by setting
        /// properties.
        /// </summary>
        public OrganizerProfileApiModel()
        {
        }

        // organizer needed to proceed.
        // address can be null
        public OrganizerProfileApiModel(Model.Organizer organizer, Model.Address address)
        {
            // Organizer values are copied one to one with no null fallback, so organizer text that
            // is null stays null here.
            OrganizerId = organizer.Id;
            AddressId = organizer.AddressId;
            Username = organizer.Username;
            BirthDate = organizer.BirthDate;
            IBANCode = organizer.IbanCode;
            PaymentName = organizer.PaymentName;
            PaymentStreet = organizer.PaymentStreet;
            PaymentCity = organizer.PaymentCity;
            PaymentPostCode = organizer.PaymentPostCode;
            PaymentCountryId = organizer.PaymentCountryId;
            IsNewsletterDoubleOptInProgress = organizer.IsNewsletterDoubleOptInProgress;
            OrganizerDisplayName = organizer.OrganizerDisplayName;
            UrlWebsite = organizer.UrlWebsite;
            UrlFacebook = organizer.UrlFacebook;
            UrlTwitter = organizer.UrlTwitter;
            UrlInstagram = organizer.UrlInstagram;
            UrlXing = organizer.UrlXing;
            UrlLinkedIn = organizer.UrlLinkedIn;
            // The organizer's StaffSale and StaffSupport appear here as SalesStaffId and
            // SupportStaffId.
            SalesStaffId = organizer.StaffSale;
            SupportStaffId = organizer.StaffSupport;
            SupressEmailReminder = organizer.SuppressEmailReminder;
            InvoiceCost = organizer.InvoiceCost;
            InvoiceCostVat = organizer.InvoiceCostVAT;
            // The organizer stores the currency as text, which is parsed by name into CurrencyEnum
            // and kept as its number. A null currency gives a null CurrencyId. An empty string or
            // a name that is not a member makes Enum.Parse throw and aborts the constructor.
            // Enum.Parse also accepts a numeric string and returns that number, whether or not it
            // is defined.
            CurrencyId = organizer.Currency == null ?
                                (int?)null :
                                (int)(CurrencyEnum)Enum.Parse(typeof(CurrencyEnum), organizer.Currency);
            ModifyBuyerAddress = organizer.ModifyBuyerAddress;
            PreventChanges = organizer.PreventChanges;
            NoCockpitMutation = organizer.NoCockpitMutation;
            NoVatOnCommission = organizer.NoVatOnCommission;
            SummarizePaymentsIfPossible = organizer.SummarizePaymentsIfPossible;
            IsActive = organizer.IsActive;
            Remarks = organizer.Remarks;
            LifecycleMailsActive = organizer.LifeCycleMailActive;
            BannerImage = organizer.BannerImage;
            LogoImage = organizer.LogoImage;
            VATNumber = organizer.VATNumber;
            DontShowInsurance = organizer.DontShowInsurance;
            DontSendTicketBuyerData = organizer.DontSendTicketBuyerData;
            CanCancelUnpaidOrdersAndTickets = organizer.CanCancelUnpaidOrdersAndTickets;
            PaymentReminderStartType = organizer.PaymentReminderStartType;
            InvoiceSendOption = organizer.InvoiceSendOption;
            NoClimatePartner = organizer.NoClimatePartner;
            GoogleAnalytics4Tracker = organizer.GoogleAnalytics4Tracker;
            FacebookPixelId = organizer.FacebookPixelId;

            // Address text falls back to an empty string when the address or the field is null, so
            // these properties are never null after this constructor. CountryId, LanguageId and
            // the two newsletter flags are nullable and stay null instead.
            Salutation = address?.Salutation ?? "";
            Title = address?.Title ?? "";
            FirstName = address?.FirstName ?? "";
            LastName = address?.LastName ?? "";
            CompanyName = address?.CompanyName ?? "";
            Street = address?.Street ?? "";
            PostCode = address?.PostCode ?? "";
            City = address?.City ?? "";
            CountryId = address?.CountryId;
            LanguageId = address?.LanguageId;
            Phone = address?.Phone ?? "";
            PostOfficeBox = address?.PostOfficeBox ?? "";
            Address2 = address?.Address2 ?? "";
            Mobile = address?.Mobile ?? "";
            Email = address?.Email ?? "";
            // The empty-string fallback for CcEmail passes the pattern check above, because
            // RegularExpressionAttribute accepts empty values.
            CcEmail = address?.CcEmail ?? "";
            OrganizerNewsLetter = address?.OrganizerNewsLetter;
            // The address's FlagNewsletter feeds TicketBuyerNewsLetter, while OrganizerNewsLetter
            // comes from the field of the same name.
            TicketBuyerNewsLetter = address?.FlagNewsletter;
        }
    }
}
