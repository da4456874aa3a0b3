using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Cancelled tickets are kept as rows of their own: the ticket's order, type, prices, holder
    /// data and custom values are carried over, and the cancellation fields record who cancelled it
    /// and when.
    /// </summary>
    [Serializable]
    public class DeletedTicket : BaseEntity
    {
        /// <summary>
        /// Id of DeletedTicket
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// UniqueKey of Ticket
        /// </summary>
        public string UniqueKey { get; set; }

        /// <summary>
        /// Id of Order
        /// </summary>
        public Int32 OrderId { get; set; }

        /// <summary>
        /// Id of Tickettype
        /// </summary>
        public Int32 TicketTypeId { get; set; }

        /// <summary>
        /// Set together with the cancellation fields further down; CancelledByOrganizer is a
        /// separate flag for cancellations made in the event manager.
        /// </summary>
        public bool IsCancelled { get; set; }
        /// <summary>
        /// Holds the code text, while PromotionCodeId holds the key of the code record; either may
        /// be empty for a ticket bought without a promotion.
        /// </summary>
        public string Promotioncode { get; set; }

        /// <summary>
        /// Nullable long, unlike the int keys elsewhere on this row, so an assignment from an int
        /// column widens without a cast.
        /// </summary>
        public long? PromotionCodeId { get; set; }

        /// <summary>
        /// Code text of a generated promotion code, kept next to the plain Promotioncode field.
        /// </summary>
        public string GeneratedPromotionCodeCode { get; set; }

        /// <summary>
        /// Price of Ticket
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// TicketTypePrice
        /// </summary>
        public decimal? TicketTypePrice { get; set; }

        /// <summary>
        /// Price of Ticket without currency convertion
        /// </summary>
        public decimal OriginalPrice { get; set; }

        /// <summary>
        /// Non-nullable like OriginalPrice, so a row without VAT holds zero rather than null; Vat,
        /// by contrast, may be null.
        /// </summary>
        public decimal OriginalVat { get; set; }

        /// <summary>
        /// Currency of price of Ticket without convertion
        /// </summary>
        public string OriginalCurrency { get; set; }

        /// <summary>
        /// POS Charge for Ticket
        /// </summary>
        public decimal? PosCharge { get; set; }

        /// <summary>
        /// POS Charge VAT for ticket which was split up of ticket price (for VAT splitting)
        /// </summary>
        public decimal? PosChargeVat { get; set; }

        /// <summary>
        /// Vat for Ticket
        /// <remarks>This is the VAT over ticket price without POS Charge.</remarks>
        /// </summary>
        public decimal? Vat { get; set; }

        /// <summary>
        /// Vat Percentage for Ticket 
        /// <remarks>Vat will be calculated on runtime for new tickets and for printed tickets in Reception</remarks>
        /// </summary>
        public decimal? TicketVATPercentage { get; set; }

        /// <summary>
        /// Remark (e.g. pickup ticket here...)
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Id of Seat - if the ticket is booked for a seat (Zonemap)
        /// </summary>
        public int? OccupancyId { get; set; }

        /// <summary>
        /// Company of Ticketholder
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Firstname of Ticketholder
        /// </summary>
        public string Firstname { get; set; }

        /// <summary>
        /// Lastname of Ticketholder
        /// </summary>
        public string Lastname { get; set; }

        /// <summary>
        /// Email of Ticketholder
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Field for costum value 1
        /// </summary>
        public string Customvalue1 { get; set; }

        /// <summary>
        /// Field for costum value 2
        /// </summary>
        public string Customvalue2 { get; set; }

        /// <summary>
        /// Field for costum value 3 (flag)
        /// </summary>
        public bool? Customvalue3 { get; set; }

        /// <summary>
        /// Field for costum value 4 (flag)
        /// </summary>
        public bool? Customvalue4 { get; set; }

        /// <summary>
        /// Status used when re-calculating the POS overhead charge
        /// </summary>
        public int? OverheadCalculationStatus { get; set; }

        /// <summary>
        /// Point of Sale billing id for billing overhead re-calculation
        /// </summary>
        public int? RepaidPointOfSaleBillingId { get; set; }

        /// <summary>
        /// Id of CancelTicketExportInsurance (for booking system only)
        /// </summary>
        public int? CancelTicketInsuranceExportId { get; set; }

        /// <summary>
        /// Id of Ticket for Wallet-Ticket
        /// </summary>
        public int? MasterTicketId { get; set; }

        /// <summary>
        /// POS Overhead Amount (for Zweitmarkt only)
        /// </summary>
        public decimal? OverheadAmount { get; set; }

        /// <summary>
        /// POS Overhead VAT Amount (for Zweitmarkt only)
        /// </summary>
        public decimal? OverheadVatAmount { get; set; }

        /// <summary>
        /// POS Insurance Amount (for Zweitmarkt only)
        /// </summary>
        public decimal? InsuranceAmount { get; set; }

        /// <summary>
        /// Price for the ticket is overwritten (in reception, eticket validation)
        /// </summary>
        public bool? PriceOverwritten { get; set; }

        /// <summary>
        /// Field for ticket costum value 1
        /// </summary>
        public string Option1 { get; set; }

        /// <summary>
        /// Field for ticket costum value 2
        /// </summary>
        public string Option2 { get; set; }

        /// <summary>
        /// Field for ticket costum value 3
        /// </summary>
        public string Option3 { get; set; }

        /// <summary>
        /// Field for ticket costum value 4
        /// </summary>
        public string Option4 { get; set; }

        /// <summary>
        /// Field for ticket costum value 5
        /// </summary>
        public string Option5 { get; set; }

        /// <summary>
        /// Field for ticket costum value 6
        /// </summary>
        public string Option6 { get; set; }

        /// <summary>
        /// Field for ticket costum value 7
        /// </summary>
        public string Option7 { get; set; }

        /// <summary>
        /// Field for ticket costum value 8
        /// </summary>
        public string Option8 { get; set; }

        /// <summary>
        /// Field for ticket costum value 9
        /// </summary>
        public string Option9 { get; set; }

        /// <summary>
        /// Field for ticket costum value 10
        /// </summary>
        public string Option10 { get; set; }

        /// <summary>
        /// Field for ticket costum value 11
        /// </summary>
        public string Option11 { get; set; }

        /// <summary>
        /// Field for ticket costum value 12
        /// </summary>
        public string Option12 { get; set; }

        /// <summary>
        /// Field for ticket costum value 13
        /// </summary>
        public string Option13 { get; set; }

        /// <summary>
        /// Field for ticket costum value 14
        /// </summary>
        public string Option14 { get; set; }

        /// <summary>
        /// Field for ticket costum value 15
        /// </summary>
        public string Option15 { get; set; }

        /// <summary>
        /// Field for ticket costum value 16
        /// </summary>
        public string Option16 { get; set; }

        /// <summary>
        /// Field for ticket costum value 17
        /// </summary>
        public string Option17 { get; set; }

        /// <summary>
        /// Field for ticket costum value 18
        /// </summary>
        public string Option18 { get; set; }

        /// <summary>
        /// Field for ticket costum value 19
        /// </summary>
        public string Option19 { get; set; }

        /// <summary>
        /// Field for ticket costum value 20
        /// </summary>
        public string Option20 { get; set; }

        /// <summary>
        /// Field for ticket costum value 21
        /// </summary>
        public string Option21 { get; set; }

        /// <summary>
        /// Field for ticket costum value 22
        /// </summary>
        public string Option22 { get; set; }

        /// <summary>
        /// Field for ticket costum value 23
        /// </summary>
        public string Option23 { get; set; }

        /// <summary>
        /// Field for ticket costum value 24
        /// </summary>
        public string Option24 { get; set; }

        /// <summary>
        /// Last date and time for Cancellation (down so settlement can be done)
        /// </summary>
        public DateTime? CancelledDate { get; set; }

        /// <summary>
        /// Date and time when order was created
        /// </summary>
        public DateTime BookedDate { get; set; }

        /// <summary>
        /// Last modified by user on ticket
        /// </summary>
        public string CancelledByUser { get; set; }

        /// <summary>
        /// Last modified by pos on ticket
        /// </summary>
        public string CancelledPos { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Salutation { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Function { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string BirthDate { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string AdditionalCompany { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string PostOffice { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string PhoneDial { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Phone2 { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string Branch { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string CompanyEmail { get; set; }

        /// <summary>
        /// To be used for registration events
        /// </summary>
        public string NewsLetter { get; set; }

        /// <summary>
        /// Stored as plain text on the ticket row; EventDbCode holds a field of the same kind for
        /// the event.
        /// </summary>
        public string DbCode { get; set; }

        /// <summary>
        /// Entry window as times of day; both ends are nullable, so a ticket may have no window or
        /// only one bound.
        /// </summary>
        public TimeSpan? TimeOfEntryFrom { get; set; }
        public TimeSpan? TimeOfEntryTo { get; set; }

        /// <summary>
        /// Audit keys are nullable ints, while CancelledByUser and CancelledPos are stored as text.
        /// </summary>
        public int? ModifiedBy { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public int? CreatedBy { get; set; }

        /// <summary>
        /// Flag indicating that the ticket was cancelled AND refunded by the organizer in the event manager
        /// </summary>
        public bool CancelledByOrganizer { get; set; }

        /// <summary>
        /// The date and time the ticket was cancelled in the event manager
        /// </summary>
        public DateTime? OrganizerCancelledDate { get; set; }

        /// <summary>
        /// User that issued the cancellation in case it was done in the event manager
        /// </summary>
        public int? OrganizerCancelledUserId { get; set; }

        /// <summary>
        /// Text, unlike OrganizerCancelledUserId, which is an int.
        /// </summary>
        public string OrganizerCancelledStationId { get; set; }

        /// <summary>
        /// Identifier booking from a corresponding activity from experience bank
        /// </summary>
        public string ExperienceBankTicketId { get; set; }
    }
}
