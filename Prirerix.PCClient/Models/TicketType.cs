/*
 * Describes a sellable ticket type of one event: price, VAT, sales windows, per-order limits,
 * which buyer fields to ask for, print and email options, and links to seats, promotions, time
 * slots, points of sale and per-language texts.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class TicketType : SyncModel, ITicketType
    {
        public int EventId { get; set; }
        public int? TicketsTotal { get; set; }
        public string? Currency { get; set; }
        public decimal? Price { get; set; }
        /// <summary>
        /// Start, End and the presale, invoice, call-center and other end dates are independent
        /// values. Nothing here orders or validates them against each other.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public int VatTypeId { get; set; }
        /// <summary>
        /// VatPercentage is stored beside VatTypeId, and nothing here derives one from the other.
        /// </summary>
        public decimal VatPercentage { get; set; }
        public int? MaxMemberTickets { get; set; }
        /// <summary>
        /// This id refers to another ticket type, and the record itself is held in
        /// BookWithTicketType. The id and the reference are not kept in step here.
        /// </summary>
        public int? BookWithTicketTypeId { get; set; }
        public int? SortOrder { get; set; }
        public DateTime? PresaleStart { get; set; }
        public DateTime? PresaleEnd { get; set; }
        public DateTime? OpenDoor { get; set; }
        public DateTime? InvoiceEnd { get; set; }
        public DateTime? CallCenterEnd { get; set; }
        public DateTime? SofortEnd { get; set; }
        public int? PromoCodeIdToPrint { get; set; }
        public string? TicketTemplate { get; set; }
        public int? MaxNumberOfTicketsPerOrder { get; set; }
        public int? NumberOfTicketsToBasket { get; set; }
        /// <summary>
        /// This is kept as a single string, so whatever list it holds must be parsed by the code
        /// that reads it.
        /// </summary>
        public string? FestivalEventIds { get; set; }
        public bool? HidePriceOnTicket { get; set; }
        public bool? GenerateNoTicket { get; set; }
        public bool? TicketByEmail { get; set; }
        public bool? HideReceipt { get; set; }
        public bool? NoConfirmationEmail { get; set; }
        public bool? UseWorkflow { get; set; }
        /// <summary>
        /// Each buyer field has a Required flag and a Mandatory flag. Salutation uses plain bools,
        /// while the others are nullable, so null must be handled for them.
        /// </summary>
        public bool SalutationRequired { get; set; }
        public bool SalutationMandatory { get; set; }
        public bool? CompanyRequired { get; set; }
        public bool? CompanyMandatory { get; set; }
        public bool? FirstNameRequired { get; set; }
        public bool? FirstNameMandatory { get; set; }
        public bool? NameRequired { get; set; }
        public bool? NameMandatory { get; set; }
        public bool? BirthDateRequired { get; set; }
        public bool? BirthDateMandatory { get; set; }
        public bool? AddressRequired { get; set; }
        public bool? AddressMandatory { get; set; }
        public bool? PostalCodeAndCityRequired { get; set; }
        public bool? PostalCodeAndCityMandatory { get; set; }
        public bool? EmailRequired { get; set; }
        public bool? EmailMandatory { get; set; }
        /// <summary>
        /// IsActive is a plain bool and defaults to false when not set.
        /// </summary>
        public bool IsActive { get; set; }
        public bool? HideDateTime { get; set; }
        public bool IsOverheadCalculateActive { get; set; }
        public string? ColorCode { get; set; }
        public bool? IsSoldOut { get; set; }
        public bool? ShowImageOnTop { get; set; }
        public bool BlockAutoMailer { get; set; }
        public bool? DontShowInsurance { get; set; }
        /// <summary>
        /// This nullable decimal is stored as given. Nothing here computes it from Price and
        /// VatPercentage.
        /// </summary>
        public decimal? VatInGivenAmount { get; set; }
        public string? SenderEmail { get; set; }
        public string? ReplyTo { get; set; }
        public string? EmailTemplate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime? DateCreated { get; set; }
        public bool? HidePassbook { get; set; }
        public string? ExternalTicketCode { get; set; }
        public bool? SendSMSOrder { get; set; }
        public bool? PhoneRequired { get; set; }
        public bool? PhoneMandatory { get; set; }
        public int ValidationType { get; set; }
        public bool AllowExitScans { get; set; }
        public bool ManualCheck { get; set; }
        public string? AdditionalFields { get; set; }

        public virtual Event? Event { get; set; }
        /// <summary>
        /// This is a self reference: a ticket type can point at another TicketType, so following it
        /// can chain through several types.
        /// </summary>
        public virtual TicketType? BookWithTicketType { get; set; }
        /// <summary>
        /// These collections are nullable and stay null until filled, so callers cannot assume an
        /// empty list.
        /// </summary>
        public virtual IList<Ticket>? Tickets { get; set; }
        public virtual IList<LocalTicket>? LocalTickets { get; set; }
        public virtual IList<TicketTypeInfo>? TicketTypeInfos { get; set; }
        public virtual IList<PromotionTicketType>? PromotionTicketTypes { get; set; }
        public virtual IList<UnlockedPromotionTicketType>? UnlockedPromotionTicketTypes { get; set; }
        public virtual IList<SeatTicketType>? SeatTicketTypes { get;set; }
        public virtual IList<TicketTypeByPointOfSale>? TicketTypeByPointOfSales { get; set; }
        public virtual IList<TimeSlotDefinitionTicketType>? TimeSlotDefinitionTicketTypes { get; set; }
    }
}
