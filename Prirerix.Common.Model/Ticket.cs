/*
 * Serializable booking record for one ticket, holding its keys, pricing and VAT amounts,
 * cancellation state, holder contact details and thirty free option strings. Id properties sit
 * beside matching navigation references such as Order and TicketType. The class does not keep
 * these id and reference pairs in sync. FormattedUniqueKey builds a dotted display form from
 * UniqueKey each time it is read. Clone returns a shallow copy.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class Ticket : BaseEntity, ITicket, ICloneable
    {
        public int Id { get; set; }
        public string UniqueKey { get; set; }
        /// <summary>
        /// OrderId, TicketTypeId and the other id values are stored apart from the navigation
        /// references below, so assigning one leaves the other unchanged.
        /// </summary>
        public int OrderId { get; set; }
        public int TicketTypeId { get; set; }
        public bool IsCancelled { get; set; }
        public string Promotioncode { get; set; }
        public long? PromotionCodeId { get; set; }
        public string GeneratedPromotionCodeCode { get; set; }
        /// <summary>
        /// Nullable amounts let an unset value (null) differ from zero, while OriginalPrice and
        /// OriginalVat below are plain decimals that read as 0 until assigned.
        /// </summary>
        public decimal? Price { get; set; }
        public decimal? TicketTypePrice { get; set; }
        public decimal OriginalPrice { get; set; }
        public decimal OriginalVat { get; set; }
        public string OriginalCurrency { get; set; }
        public decimal? PosCharge { get; set; }
        public decimal? PosChargeVat { get; set; }
        public decimal? Vat { get; set; }
        public decimal? TicketVATPercentage { get; set; }
        public string Remark { get; set; }
        public int? OccupancyId { get; set; }
        public string Company { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Email { get; set; }
        public string Customvalue1 { get; set; }
        public string Customvalue2 { get; set; }
        public bool? Customvalue3 { get; set; }
        public bool? Customvalue4 { get; set; }
        public int? OverheadCalculationStatus { get; set; }
        public int? RepaidPointOfSaleBillingId { get; set; }
        public int? CancelTicketInsuranceExportId { get; set; }
        public int? MasterTicketId { get; set; }
        public decimal? OverheadAmount { get; set; }
        public decimal? OverheadVatAmount { get; set; }
        public decimal? InsuranceAmount { get; set; }
        public bool? PriceOverwritten { get; set; }
        /// <summary>
        /// Thirty independent string slots, Option1 to Option30, each null until set.
        /// </summary>
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public string Option4 { get; set; }
        public string Option5 { get; set; }
        public string Option6 { get; set; }
        public string Option7 { get; set; }
        public string Option8 { get; set; }
        public string Option9 { get; set; }
        public string Option10 { get; set; }
        public string Option11 { get; set; }
        public string Option12 { get; set; }
        public string Option13 { get; set; }
        public string Option14 { get; set; }
        public string Option15 { get; set; }
        public string Option16 { get; set; }
        public string Option17 { get; set; }
        public string Option18 { get; set; }
        public string Option19 { get; set; }
        public string Option20 { get; set; }
        public string Option21 { get; set; }
        public string Option22 { get; set; }
        public string Option23 { get; set; }
        public string Option24 { get; set; }
        public string Option25 { get; set; }
        public string Option26 { get; set; }
        public string Option27 { get; set; }
        public string Option28 { get; set; }
        public string Option29 { get; set; }
        public string Option30 { get; set; }
        public DateTime? CancelledDate { get; set; }
        public DateTime BookedDate { get; set; }
        public string CancelledByUser { get; set; }
        public string CancelledPos { get; set; }
        public string Salutation { get; set; }
        public string Title { get; set; }
        public string Function { get; set; }
        public string Position { get; set; }
        /// <summary>
        /// BirthDate is free text rather than a DateTime, and nothing in this class parses or
        /// checks its format.
        /// </summary>
        public string BirthDate { get; set; }
        public string AdditionalCompany { get; set; }
        public string Street { get; set; }
        public string PostOffice { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string PhoneDial { get; set; }
        public string Phone2 { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Url { get; set; }
        public string Branch { get; set; }
        public string CompanyEmail { get; set; }
        public string NewsLetter { get; set; }
        public string DbCode { get; set; }
        public TimeSpan? TimeOfEntryFrom { get; set; }
        public TimeSpan? TimeOfEntryTo { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? CreatedBy { get; set; }
        /// <summary>
        /// Organizer cancellation has its own flag, date, user id and station id, each set
        /// independently of IsCancelled and CancelledDate.
        /// </summary>
        public bool CancelledByOrganizer { get; set; }
        public DateTime? OrganizerCancelledDate { get; set; }
        public int? OrganizerCancelledUserId { get; set; }
        public string OrganizerCancelledStationId { get; set; }

        public string ExperienceBankTicketId { get; set; }

        /// <summary>
        /// Takes three 4-character blocks of UniqueKey and joins them with dots, so "ABCDEFGHIJKL"
        /// gives "ABCD.EFGH.IJKL". Any characters after the twelfth are dropped. A null key throws
        /// NullReferenceException, and a key shorter than 12 characters throws
        /// ArgumentOutOfRangeException on every read.
        /// </summary>
        public string FormattedUniqueKey => UniqueKey.Substring(0,4) + "." + UniqueKey.Substring(4,4) + "." + UniqueKey.Substring(8, 4);

        #region Navigation Properties

        public virtual TicketType TicketType { get; set; }
        public virtual Order Order { get; set; }
        public virtual PromotionCode PromotionCode { get; set; }
        public virtual PromotionCode GeneratedPromotionCode { get; set; }
        public virtual Occupancy Occupancy { get; set; }
        public virtual IList<ScanLog> ScanLogs { get; set; }
        /// <summary>
        /// A ticket can point to a parent ticket and hold child tickets of the same type, so the
        /// references can form a tree.
        /// </summary>
        public virtual IList<Ticket> ChildrenTickets { get; set; }
        public virtual Ticket ParentTicket { get; set; }
        public virtual PointOfSaleBilling RepaidPointOfSaleBilling { get; set; }

        #endregion

        /// <summary>
        /// MemberwiseClone copies every value property, including Id and UniqueKey. Reference
        /// properties such as Order, ParentTicket and the ScanLogs and ChildrenTickets lists are
        /// not copied, so the clone and the original share those objects. The result is typed as
        /// object, and callers must cast it to Ticket.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
