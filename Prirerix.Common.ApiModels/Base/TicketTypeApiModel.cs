/*
 * Defines the full API shape of a ticket type: quota, price and currency, sale and door times,
 * payment deadlines, VAT, buyer-address field rules, email and ticket templates, scanning options
 * and extra fields. Data annotations set the accepted ranges, lengths and formats for bound
 * requests. The entity constructor copies a stored ticket type across. It substitutes defaults for
 * missing counts and flags, merges separate zip and city settings into one postal setting, and
 * parses extra fields from JSON text with Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.ApiModels.TicketType;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Model;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Base
{
    public class TicketTypeApiModel : BaseApiModel, ITicketTypeApiModel
    {
        #region Properties

        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }

        /// <summary>
        /// Declared nullable so that a missing total can be told apart from zero. Required rejects
        /// null, and Range rejects negative totals.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public int? TicketsTotal { get; set; }

        [Required]
        [ValidateCurrencyIsoCode]
        public string Currency { get; set; }

        /// <summary>
        /// Required rejects a missing price and Range rejects a negative one. The entity
        /// constructor maps a null stored price to 0, which passes both checks.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public decimal? Price { get; set; }

        [Required]
        public DateTimeOffset? Start { get; set; }

        [Required]
        public DateTimeOffset? End { get; set; }

        /// <summary>
        /// EnumDataType accepts only ids that are defined members of VatTypeEnum. Because the
        /// property is virtual, a derived model may override it.
        /// </summary>
        [Required]
        [EnumDataType(typeof(VatTypeEnum))]
        public virtual int VatTypeId { get; set; }

        /// <summary>
        /// Range accepts 0 through 100 inclusive. Being a decimal, the value can also carry a
        /// fractional rate.
        /// </summary>
        [Required]
        [Range(0, 100)]
        public decimal VatPercentage { get; set; }

        [Required]
        [Range(0, int.MaxValue)]
        public int? MaxMemberTickets { get; set; }

        /// <summary>
        /// Optional link to another ticket type. Range runs only when a value is present, because
        /// null passes a range check.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? BookWithTicketTypeId { get; set; }

        /// <summary>
        /// Required rejects null and Range rejects negatives. The entity constructor turns a null
        /// stored order into 0.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public virtual int? SortOrder { get; set; }

        [Required]
        public DateTimeOffset? PreSaleStart { get; set; }

        [Required]
        public DateTimeOffset? PreSaleEnd { get; set; }

        [Required]
        public DateTimeOffset? OpenDoor { get; set; }

        #region Ticket Payment

        /// <summary>
        /// The three payment deadlines are filled from the entity's PaymentTypeInvoiceEnd,
        /// CallcenterEnd and PaymentTypeSofortEnd, not from names that match these.
        /// </summary>
        [Required]
        public DateTimeOffset? InvoiceEnd { get; set; }

        [Required]
        public DateTimeOffset? CallCenterEnd { get; set; }

        [Required]
        public DateTimeOffset? SofortEnd { get; set; }

        #endregion Ticket Payment

        /// <summary>
        /// Filled from the entity's PromotionIdToPrint. When a value is present it must be at least
        /// 1, and null skips the check.
        /// </summary>
        [Range(1, long.MaxValue)]
        public long? PromoCodeIdToPrint { get; set; }

        [MaxLength(50)]
        public string TicketTemplate { get; set; }

        /// <summary>
        /// Accepts 0 to 99 when set. The entity constructor turns a missing value into 1, not 0.
        /// </summary>
        [Range(0, 99)]
        public int? MaxNumberOfTicketsPerOrder { get; set; }

        /// <summary>
        /// Must be at least 1 when set. The entity constructor also falls back to 1 when the stored
        /// value is missing.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? NumberOfTicketsToBasket { get; set; }

        /// <summary>
        /// Event ids held as one string of up to 500 characters; the entity constructor copies it
        /// without parsing.
        /// </summary>
        [MaxLength(500)]
        public string FestivalEventIds { get; set; }

        /// <summary>
        /// For this flag and the next five, the entity constructor replaces a null stored value
        /// with false, so a mapped model holds true or false rather than null.
        /// </summary>
        public virtual bool? HidePriceOnTicket { get; set; }

        public virtual bool? GenerateNoTicket { get; set; }

        public bool? TicketByEmail { get; set; }

        public virtual bool? HideReceipt { get; set; }

        public virtual bool? NoConfirmationEmail { get; set; }

        public virtual bool? UseWorkflow { get; set; }

        #region Buyer Address

        /// <summary>
        /// Each buyer field has a Required flag and a Mandatory flag. Company, first name, name and
        /// email are nullable and become false when the stored value is null. Birth date, address,
        /// postal code and city, and salutation are plain bools.
        /// </summary>
        public virtual bool? CompanyRequired { get; set; }
        public virtual bool? CompanyMandatory { get; set; }
        public virtual bool? FirstNameRequired { get; set; }
        public virtual bool? FirstNameMandatory { get; set; }
        public virtual bool? NameRequired { get; set; }
        public virtual bool? NameMandatory { get; set; }
        public virtual bool BirthDateRequired { get; set; }
        public virtual bool BirthDateMandatory { get; set; }
        public virtual bool AddressRequired { get; set; }
        public virtual bool AddressMandatory { get; set; }
        public virtual bool PostalCodeAndCityRequired { get; set; }
        public virtual bool PostalCodeAndCityMandatory { get; set; }
        public virtual bool? EmailRequired { get; set; }
        public virtual bool? EmailMandatory { get; set; }
        public virtual bool SalutationRequired { get; set; }
        public virtual bool SalutationMandatory { get; set; }

        #endregion Buyer Address

        [Required]
        public virtual bool IsActive { get; set; }

        [Required]
        public virtual bool HideDateTime { get; set; }

        [Required]
        public virtual bool IsOverheadCalculateActive { get; set; }

        [MaxLength(50)]
        public virtual string ColorCode { get; set; }

        /// <summary>
        /// The entity constructor does not assign this value, so a mapped model leaves it null.
        /// </summary>
        public bool? IsSoldOut { get; set; }

        public virtual bool? ShowImageOnTop { get; set; }

        public virtual bool BlockAutoMailer { get; set; }

        public virtual bool? DontShowInsurance { get; set; }

        public decimal? VatInGivenAmount { get; set; }

        public string SenderEmail { get; set; }

        /// <summary>
        /// Accepts up to 100 characters shaped like a mail address. Before the at sign it allows
        /// word characters, dots, plus, percent or hyphen. After it comes a domain that ends in a
        /// dot and at least two letters, so a value with no dot after the at sign fails. Null
        /// passes both checks.
        /// </summary>
        [MaxLength(100), RegularExpression(@"^[-\w+.%]+@[\w.-]+\.[A-Za-z]{2,}$")]
        public string ReplyTo { get; set; }

        public string EmailTemplate { get; set; }

        /// <summary>
        /// Starts at 1, so a freshly bound model already meets the at-least-1 range. The entity
        /// constructor also falls back to 1.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int EmailTemplateId { get; set; } = 1;

        public virtual DateTime? ModifiedDate { get; set; }

        public virtual DateTime? DateCreated { get; set; }

        public virtual bool? HidePassbook { get; set; }

        [MaxLength(40)]
        public string ExternalTicketCode { get; set; }

        [Required]
        public virtual bool SendSMSOrder { get; set; }

        #region PhoneSection

        [Required]
        public virtual bool PhoneRequired { get; set; }

        [Required]
        public virtual bool PhoneMandatory { get; set; }
        #endregion PhoneSection


        [Required]
        public bool IsTakingDatesAndTimesFromEvent { get; set; }

        [Required]
        public bool ManualCheck { get; set; }

        [Required]
        public bool AllowExitScans { get; set; }

        /// <summary>
        /// Range needs at least 1, but this property has no initializer. A new model therefore
        /// starts at 0 and fails validation unless the value is set; the entity constructor falls
        /// back to 1.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int TicketTemplateId { get; set; }

        public bool SendICS { get; set; }

        public bool BuyerCanCancelTickets { get; set; }

        /// <summary>
        /// Filled by casting the entity's number. A stored value with no matching member still
        /// yields an enum value rather than an error.
        /// </summary>
        [Required]
        public TicketTypeValidationTypeEnum ValidationType { get; set; }

        /// <summary>
        /// Extra field definitions parsed from the entity's JSON text. The list is null when that
        /// text is null or empty.
        /// </summary>
        public IList<AdditionalTicketTypeFieldApiModel> AdditionalFields { get; set; }

        #endregion Properties

        #region Constructors

        public TicketTypeApiModel() { }

        /// <summary>
        /// Reads members of the entity directly, so the entity must not be null.
        /// </summary>
        public TicketTypeApiModel(Model.TicketType ticketType)
        {
            // Missing counts become 0; for example, a stored TicketsTotal of null gives 0, which
            // still passes the 0-or-more range.
            TicketsTotal = ticketType.TicketsTotal ?? 0;
            Currency = ticketType.Currency;
            EventId = ticketType.EventId;
            Price = ticketType.Price ?? 0;
            Start = ticketType.Start;
            End = ticketType.End;
            // A stored link of 0 becomes null, so an unset link reads as absent rather than as id
            // 0; any other id is copied unchanged.
            BookWithTicketTypeId = ticketType.BookWithTicketTypeId == 0 ? null : ticketType.BookWithTicketTypeId;
            MaxMemberTickets = ticketType.MaxMemberTickets ?? 0;
            VatTypeId = ticketType.VatTypeId;
            VatPercentage = ticketType.VatPercentage;
            SortOrder = ticketType.SortOrder ?? 0;
            PreSaleStart = ticketType.PresaleStart;
            PreSaleEnd = ticketType.PresaleEnd;
            OpenDoor = ticketType.OpenDoor;
            PromoCodeIdToPrint = ticketType.PromotionIdToPrint;
            // A missing per-order maximum becomes 1, so null maps to 1 while a stored 0 stays 0.
            MaxNumberOfTicketsPerOrder = ticketType.MaxNumberOfTicketsPerOrder ?? 1;
            TicketTemplate = ticketType.TicketTemplate;
            NumberOfTicketsToBasket = ticketType.NumberOfTicketsToBasket ?? 1;
            FestivalEventIds = ticketType.FestivalEventIds;
            HidePriceOnTicket = ticketType.HidePriceOnTicket ?? false;
            GenerateNoTicket = ticketType.GenerateNoTicket ?? false;
            TicketByEmail = ticketType.TicketByEmail ?? false;
            HideReceipt = ticketType.HideReceipt ?? false;
            NoConfirmationEmail = ticketType.NoConfirmationEmail ?? false;
            UseWorkflow = ticketType.UseWorkflow ?? false;
            CompanyMandatory = ticketType.CompanyMandatory ?? false;
            CompanyRequired = ticketType.CompanyRequired ?? false;
            FirstNameMandatory = ticketType.FirstNameMandatory ?? false;
            FirstNameRequired = ticketType.FirstNameRequired ?? false;
            NameRequired = ticketType.NameRequired ?? false;
            NameMandatory = ticketType.NameMandatory ?? false;
            BirthDateRequired = ticketType.BirthDateRequired;
            BirthDateMandatory = ticketType.BirthDateMandatory;
            AddressMandatory = ticketType.AddressMandatory;
            AddressRequired = ticketType.AddressRequired;
            // One API flag covers two stored settings and is true only when both the zip and city
            // flags are true. For example, zip true with city false gives false. The Required pair
            // below follows the same rule.
            PostalCodeAndCityMandatory = ticketType.ZipCodeMandatory && ticketType.CityMandatory;
            PostalCodeAndCityRequired = ticketType.ZipCodeRequired && ticketType.CityRequired;
            EmailMandatory = ticketType.EmailMandatory ?? false;
            EmailRequired = ticketType.EmailRequired ?? false;

            PhoneMandatory = ticketType.PhoneMandatory;
            PhoneRequired = ticketType.PhoneRequired;

            SendSMSOrder = ticketType.SendSMSOrder;

            IsActive = ticketType.IsActive;
            HideDateTime = ticketType.HideDateTime;
            InvoiceEnd = ticketType.PaymentTypeInvoiceEnd;
            CallCenterEnd = ticketType.CallcenterEnd;
            SofortEnd = ticketType.PaymentTypeSofortEnd;
            IsOverheadCalculateActive = ticketType.IsOverheadCalculateActive;
            ColorCode = ticketType.ColorCode;
            DateCreated = ticketType.DateCreated;
            ModifiedDate = ticketType.ModifiedDate;
            ExternalTicketCode = ticketType.ExternalTicketCode;
            
            IsTakingDatesAndTimesFromEvent = ticketType.IsTakingDatesAndTimesFromEvent;
            SalutationMandatory = ticketType.SalutationMandatory;
            SalutationRequired = ticketType.SalutationRequired;
            ManualCheck = ticketType.ManualCheck;
            AllowExitScans = ticketType.AllowExitScans;
            // Casting does not check that the number is a defined member of
            // TicketTypeValidationTypeEnum.
            ValidationType = (TicketTypeValidationTypeEnum)ticketType.ValidationType;
            // Newtonsoft.Json throws when the text is not valid JSON for a list of additional
            // fields.
            AdditionalFields = string.IsNullOrEmpty(ticketType.AdditionalFields) ? null : JsonConvert.DeserializeObject<IList<AdditionalTicketTypeFieldApiModel>>(ticketType.AdditionalFields);
            // Missing template ids fall back to 1, the lowest value that either range accepts.
            TicketTemplateId = ticketType.TicketTemplateId ?? 1;
            EmailTemplateId = ticketType.EmailTemplateId ?? 1;
            SendICS = ticketType.SendICS;
            BuyerCanCancelTickets = ticketType.BuyerCanCancelTickets;

            ReplyTo = ticketType.ReplyTo;
        }

        #endregion Constructors

    }
}
