/*
 * Describes one booked ticket: its order and ticket type, price, VAT, charge and overhead amounts,
 * promotion references, the holder's personal and address fields, an entry time window, and
 * organizer cancellation details. Amounts come in nullable and non-nullable forms side by side,
 * such as Price and TicketPrice.
 */
using System;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface ITicketApiModel
    {
        int OrderId { get; set; }
        int TicketTypeId { get; set; }
        /// <summary>
        /// Price and TicketTypePrice are nullable and TicketPrice is not; the interface does not
        /// say which of them an implementer fills or how they relate.
        /// </summary>
        decimal? Price { get; set; }
        decimal TicketPrice { get; set; }
        string Currency { get; set; }
        string Email { get; set; }
        bool IsCancelled { get; set; }
        /// <summary>
        /// PromotionCodeId is a long key of the same type as IPromotionCodeApiModel.Id, while
        /// PromotionCode and GeneratedPromotionCode hold code text.
        /// </summary>
        long? PromotionCodeId { get; set; }
        string PromotionCode { get; set; }
        string GeneratedPromotionCode { get; set; }
        decimal? TicketTypePrice { get; set; }
        decimal? PosCharge { get; set; }
        decimal? PosChargeVat { get; set; }
        decimal? Vat { get; set; }
        decimal? TicketVatPercentage { get; set; }
        string Remark { get; set; }
        int? OccupancyId { get; set; }

        string Company { get; set; }
        string FirstName { get; set; }

        string LastName { get; set; }
        string CustomValue1 { get; set; }
        string CustomValue2 { get; set; }
        bool? CustomValue3 { get; set; }
        bool? CustomValue4 { get; set; }
        int? OverheadCalculationStatus { get; set; }
        int? MasterTicketId { get; set; }
        decimal? OverheadAmount { get; set; }
        decimal? OverheadVatAmount { get; set; }
        decimal? InsuranceAmount { get; set; }
        bool? PriceOverwritten { get; set; }
        /// <summary>
        /// Only twenty option slots appear here, four fewer than the ticket address contract
        /// offers.
        /// </summary>
        string Option1 { get; set; }
        string Option2 { get; set; }
        string Option3 { get; set; }
        string Option4 { get; set; }
        string Option5 { get; set; }
        string Option6 { get; set; }
        string Option7 { get; set; }
        string Option8 { get; set; }
        string Option9 { get; set; }
        string Option10 { get; set; }
        string Option11 { get; set; }
        string Option12 { get; set; }
        string Option13 { get; set; }
        string Option14 { get; set; }
        string Option15 { get; set; }
        string Option16 { get; set; }
        string Option17 { get; set; }
        string Option18 { get; set; }
        string Option19 { get; set; }
        string Option20 { get; set; }
        /// <summary>
        /// BookedDate is a non-nullable DateTime; an auto-property that is never set reports
        /// DateTime.MinValue.
        /// </summary>
        DateTime BookedDate { get; set; }
        string Salutation { get; set; }
        string Title { get; set; }
        string Function { get; set; }
        string Position { get; set; }
        /// <summary>
        /// Like the address contract, BirthDate is kept as a string, not a date.
        /// </summary>
        string BirthDate { get; set; }
        string AdditionalCompany { get; set; }
        string Street { get; set; }
        string PostOffice { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string Country { get; set; }
        string Phone { get; set; }
        string PhoneDial { get; set; }
        string Phone2 { get; set; }
        string Mobile { get; set; }
        string Fax { get; set; }
        string Url { get; set; }
        string Branch { get; set; }
        string CompanyEmail { get; set; }
        string NewsLetter { get; set; }
        string DbCode { get; set; }
        /// <summary>
        /// TimeOfEntryFrom and TimeOfEntryTo are TimeSpan values with no date part, and either may
        /// be null.
        /// </summary>
        TimeSpan? TimeOfEntryFrom { get; set; }
        TimeSpan? TimeOfEntryTo { get; set; }
        DateTime? ModifiedDate { get; set; }
        /// <summary>
        /// CancelledByOrganizer is a plain bool, while the date, user id and station id after it
        /// are optional, so at this level the flag can be set without them.
        /// </summary>
        bool CancelledByOrganizer { get; set; }
        DateTime? OrganizerCancelledDate { get; set; }
        int? OrganizerCancelledUserId { get; set; }
        string OrganizerCancelledStationId { get; set; }
    }
}
