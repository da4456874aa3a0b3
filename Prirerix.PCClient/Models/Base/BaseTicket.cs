/*
 * Declares the ticket columns that Ticket and LocalTicket share, plus the TicketType link, on top
 * of the sync flags from SyncModel. Badge printing reads tickets through this type. UniqueKey
 * feeds the QR code, and FirstName and LastName form the full name. The TicketType's infos give
 * the category name, and the other badge fields are looked up by reflection on BaseTicket's
 * property names.
 */
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.PCClient.Models.Base;

/// <summary>
/// Ticket columns shared by Ticket (synced) and LocalTicket (sold on this client).
/// </summary>
public abstract class BaseTicket : SyncModel, ITicket
{
    public int OrderId { get; set; }

    public int TicketTypeId { get; set; }

    /// <summary>
    /// Used as the badge QR code value; a null key prints as an empty field.
    /// </summary>
    public string UniqueKey { get; set; }

    public bool IsCancelled { get; set; }

    public string PromotionCodeCode { get; set; }

    public string GeneratedPromotionCodeCode { get; set; }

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

    public string Company { get; set; }

    /// <summary>
    /// The badge FullName joins FirstName and LastName with a space and trims the result, so
    /// FirstName "Anna" with LastName null gives "Anna".
    /// </summary>
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Email { get; set; }

    public string CustomValue1 { get; set; }

    public string CustomValue2 { get; set; }

    public bool? CustomValue3 { get; set; }

    public bool? CustomValue4 { get; set; }

    public int? OverheadCalculationStatus { get; set; }

    public int? MasterTicketId { get; set; }

    public decimal? OverheadAmount { get; set; }

    public decimal? OverheadVatAmount { get; set; }

    public decimal? InsuranceAmount { get; set; }

    public bool? PriceOverwritten { get; set; }

    /// <summary>
    /// Option1 to Option24 and the other plain columns can be printed on badges by name.
    /// GetTicketValue looks up a BaseTicket property whose name equals the badge field's enum name,
    /// so renaming a property here makes that field print empty rather than fail.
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

    public DateTime? CancelledDate { get; set; }

    /// <summary>
    /// Reflection formats a value with ToString, so a badge field named after a date, decimal or
    /// bool column prints in that default text form.
    /// </summary>
    public DateTime BookedDate { get; set; }

    public string Salutation { get; set; }

    public string Title { get; set; }

    public string Function { get; set; }

    public string Position { get; set; }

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

    public DateTime? ModifiedDate { get; set; }

    public bool CancelledByOrganizer { get; set; }

    public DateTime? OrganizerCancelledDate { get; set; }

    public int? OrganizerCancelledUserId { get; set; }

    public string OrganizerCancelledStationId { get; set; }

    /// <summary>
    /// Badge category names come from TicketType.TicketTypeInfos; when TicketType is not loaded or
    /// has no infos, the field prints empty.
    /// </summary>
    public virtual TicketType TicketType { get; set; }
}
