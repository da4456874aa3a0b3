/*
 * Configures a ticket type of an event: stock and price, VAT, sale windows and cut-off times,
 * per-order limits, printing, display and email options, and a Required and a Mandatory flag for
 * each buyer field. Window boundaries are DateTimeOffset values, while ModifiedDate and
 * DateCreated are plain DateTime.
 */
using System;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface ITicketTypeApiModel
    {
        int EventId { get; set; }
        /// <summary>
        /// TicketsTotal is nullable, so a ticket type may carry no stock figure at all.
        /// </summary>
        int? TicketsTotal { get; set; }
        string Currency { get; set; }
        decimal? Price { get; set; }
        /// <summary>
        /// Start, End, PreSaleStart, PreSaleEnd and the later end times are each optional
        /// DateTimeOffset values; the interface states no order between them.
        /// </summary>
        DateTimeOffset? Start { get; set; }
        DateTimeOffset? End { get; set; }
        int VatTypeId { get; set; }
        /// <summary>
        /// VatPercentage is a non-nullable decimal, next to the optional VatInGivenAmount further
        /// down.
        /// </summary>
        decimal VatPercentage { get; set; }
        int? MaxMemberTickets { get; set; }
        int? BookWithTicketTypeId { get; set; }
        int? SortOrder { get; set; }
        DateTimeOffset? PreSaleStart { get; set; }
        DateTimeOffset? PreSaleEnd { get; set; }
        DateTimeOffset? OpenDoor { get; set; }
        DateTimeOffset? InvoiceEnd { get; set; }
        DateTimeOffset? CallCenterEnd { get; set; }
        DateTimeOffset? SofortEnd { get; set; }
        long? PromoCodeIdToPrint { get; set; }
        string TicketTemplate { get; set; }
        int? MaxNumberOfTicketsPerOrder { get; set; }
        int? NumberOfTicketsToBasket { get; set; }
        /// <summary>
        /// FestivalEventIds is a single string, so any list of event ids is held in a text format
        /// that this contract does not define.
        /// </summary>
        string FestivalEventIds { get; set; }
        bool? HidePriceOnTicket { get; set; }
        bool? GenerateNoTicket { get; set; }
        bool? TicketByEmail { get; set; }
        bool? HideReceipt { get; set; }
        bool? NoConfirmationEmail { get; set; }
        bool? UseWorkflow { get; set; }
        /// <summary>
        /// Required and Mandatory flags come in pairs per field. For company, first name, name and
        /// email they are nullable bools; for birth date, address, postal code and city, salutation
        /// and phone they are plain bools.
        /// </summary>
        bool? CompanyRequired { get; set; }
        bool? CompanyMandatory { get; set; }
        bool? FirstNameRequired { get; set; }
        bool? FirstNameMandatory { get; set; }
        bool? NameRequired { get; set; }
        bool? NameMandatory { get; set; }
        bool BirthDateRequired { get; set; }
        bool BirthDateMandatory { get; set; }
        bool AddressRequired { get; set; }
        bool AddressMandatory { get; set; }
        bool PostalCodeAndCityRequired { get; set; }
        bool PostalCodeAndCityMandatory { get; set; }
        bool SalutationRequired { get; set; }
        bool SalutationMandatory { get; set; }
        bool? EmailRequired { get; set; }
        bool? EmailMandatory { get; set; }
        bool IsActive { get; set; }
        bool HideDateTime { get; set; }
        bool IsOverheadCalculateActive { get; set; }
        string ColorCode { get; set; }
        bool? IsSoldOut { get; set; }
        bool? ShowImageOnTop { get; set; }
        bool BlockAutoMailer { get; set; }
        bool? DontShowInsurance { get; set; }
        decimal? VatInGivenAmount { get; set; }
        string SenderEmail { get; set; }
        string ReplyTo { get; set; }
        string EmailTemplate { get; set; }
        DateTime? ModifiedDate { get; set; }
        DateTime? DateCreated { get; set; }
        bool? HidePassbook { get; set; }
        string ExternalTicketCode { get; set; }
        bool SendSMSOrder { get; set; }
        bool PhoneRequired { get; set; }
        bool PhoneMandatory { get; set; }
        bool BuyerCanCancelTickets { get; set; }
    }
}
