/*
 * Carries one booked ticket between the API and Model.Ticket. The booking values cover ticket
 * type, prices, currency, promotion code, charges and VAT. They are followed by the holder's
 * address and contact data, thirty free option fields and the organizer cancellation details. The
 * parameterless constructor serves model binding; the other constructor copies a stored ticket.
 * That copy mostly passes values through, but it renames a few source fields, fills a null Price
 * with 0, and turns an empty promotion code or a zero occupancy id into null. It also writes the
 * holder's names into two pairs of properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class TicketApiModel : BaseApiModel, ITicketApiModel
{
    #region Booking Properties
    /// <summary>
    /// Reference to the order in which this ticket is included
    /// </summary>
    public int OrderId { get; set; }

    /// <summary>
    /// TicketTypeId of which this is the instance (relates to Id of TicketType DTO)
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int TicketTypeId { get; set; }

    /// <summary>
    /// The actual price paid - rarely used - generally for Organizer Service
    /// </summary>
    public decimal? Price { get; set; }

    /// <summary>
    /// The ticket is booked at the current TicketType price but the OriginalPrice is saved too.
    /// This gives us the flexibility to save the value of Earlybirds or OnlineSales tickets.
    /// Example: when a purchase is made using promotion code, the ticket value is saved as TicketTypePrice
    /// and OriginalPrice is used to apply the promotion code discount.
    /// </summary>
    public decimal? TicketTypePrice { get; set; }


    [Required]
    public decimal TicketPrice { get; set; }
    /// <summary>
    /// Required rejects a null or empty currency; the constructor fills it from the ticket's
    /// OriginalCurrency.
    /// </summary>
    [Required]
    public string Currency { get; set; }

    public string Email { get; set; }

    public bool IsCancelled { get; set; }

    /// <summary>
    /// Value of the promotion code if used
    /// </summary>
    public string PromotionCode { get; set; }

    /// <summary>
    /// Id of the promotion code if used
    /// </summary>
    public virtual long? PromotionCodeId { get; set; }

    /// <summary>
    /// Filled from the model property named GeneratedPromotionCodeCode.
    /// </summary>
    public string GeneratedPromotionCode { get; set; }

    /// <summary>
    /// PosCharge, PosChargeVat and Vat come from the ticket fields of the same names;
    /// TicketVatPercentage comes from TicketVATPercentage.
    /// </summary>
    public decimal? PosCharge { get; set; }

    public decimal? PosChargeVat { get; set; }

    public decimal? Vat { get; set; }

    public decimal? TicketVatPercentage { get; set; }
    #endregion

    #region Address Data Properties
    public string Remark { get; set; }
    public virtual int? OccupancyId { get; set; }
    public string Company { get; set; }
    /// <summary>
    /// After the constructor, FirstName and Firstname hold the same value, and so do LastName and
    /// Lastname. Their JSON names differ only in case, so serializing writes both spellings side by
    /// side.
    /// </summary>
    [JsonProperty("firstName")]
    public string FirstName { get; set; }
    [JsonProperty("lastName")]
    public string LastName { get; set; }
    [JsonProperty("firstname")]
    public string Firstname { get; set; }
    [JsonProperty("lastname")]
    public string Lastname { get; set; }
    public string CustomValue1 { get; set; }
    public string CustomValue2 { get; set; }
    public bool? CustomValue3 { get; set; }
    public bool? CustomValue4 { get; set; }

    /// <summary>
    /// These overhead, master ticket, insurance and price-overwrite values are copied from fields
    /// of the same names without conversion.
    /// </summary>
    public virtual int? OverheadCalculationStatus { get; set; }
    public virtual int? MasterTicketId { get; set; }
    public decimal? OverheadAmount { get; set; }
    public decimal? OverheadVatAmount { get; set; }
    public decimal? InsuranceAmount { get; set; }
    public virtual bool? PriceOverwritten { get; set; }

    /// <summary>
    /// Option1 to Option30 are copied one to one from the ticket fields with the same number.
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

    /// <summary>
    /// BookedDate is not nullable, so a request that omits it binds to DateTime.MinValue.
    /// </summary>
    public DateTime BookedDate { get; set; }
    public string Salutation { get; set; }
    public string Title { get; set; }
    public string Function { get; set; }
    public string Position { get; set; }
    /// <summary>
    /// BirthDate is text and is copied without parsing.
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

    public DateTime? ModifiedDate { get; set; }
    /// <summary>
    /// CancelledByOrganizer goes with the cancellation date, user id and station id below, and the
    /// constructor copies all four as stored.
    /// </summary>
    public bool CancelledByOrganizer { get; set; }
    public DateTime? OrganizerCancelledDate { get; set; }
    public int? OrganizerCancelledUserId { get; set; }
    public string OrganizerCancelledStationId { get; set; }

    #endregion

    /// <summary>
    /// Used by model binding, which then sets the properties one by one.
    /// </summary>
    public TicketApiModel() { }

    /// <summary>
    /// Reads only fields of the ticket, so a null ticket throws NullReferenceException on the first
    /// access.
    /// </summary>
    public TicketApiModel(Model.Ticket ticket)
    {
        OrderId = ticket.OrderId;
        TicketTypeId = ticket.TicketTypeId;
        // A null Price becomes 0, so this constructor never leaves Price null even though the
        // property is nullable.
        Price = ticket.Price ?? 0;
        TicketTypePrice = ticket.TicketTypePrice;
        // TicketPrice takes the ticket's OriginalPrice, while TicketTypePrice keeps the model's
        // TicketTypePrice, so both prices travel side by side.
        TicketPrice = ticket.OriginalPrice;
        Currency = ticket.OriginalCurrency;
        Email = ticket.Email;
        IsCancelled = ticket.IsCancelled;
        // Both null and "" become null, so clients see a single absent value.
        PromotionCode = String.IsNullOrEmpty(ticket.Promotioncode) ? null : ticket.Promotioncode;
        PromotionCodeId = ticket.PromotionCodeId;
        GeneratedPromotionCode = ticket.GeneratedPromotionCodeCode;
        PosCharge = ticket.PosCharge;
        PosChargeVat = ticket.PosChargeVat;
        Vat = ticket.Vat;
        TicketVatPercentage = ticket.TicketVATPercentage;
        Remark = ticket.Remark;
        // An OccupancyId of 0 becomes null; any other value, including null, passes through.
        OccupancyId = ticket.OccupancyId == 0 ? null : ticket.OccupancyId;
        Company = ticket.Company;
        // The model has only Firstname and Lastname, and each one feeds both casings here.
        FirstName = ticket.Firstname;
        LastName = ticket.Lastname;
        Firstname = ticket.Firstname;
        Lastname = ticket.Lastname;
        CustomValue1 = ticket.Customvalue1;
        CustomValue2 = ticket.Customvalue2;
        CustomValue3 = ticket.Customvalue3;
        CustomValue4 = ticket.Customvalue4;
        OverheadCalculationStatus = ticket.OverheadCalculationStatus;
        MasterTicketId = ticket.MasterTicketId;
        OverheadAmount = ticket.OverheadAmount;
        OverheadVatAmount = ticket.OverheadVatAmount;
        InsuranceAmount = ticket.InsuranceAmount;
        PriceOverwritten = ticket.PriceOverwritten;
        Option1 = ticket.Option1;
        Option2 = ticket.Option2;
        Option3 = ticket.Option3;
        Option4 = ticket.Option4;
        Option5 = ticket.Option5;
        Option6 = ticket.Option6;
        Option7 = ticket.Option7;
        Option8 = ticket.Option8;
        Option9 = ticket.Option9;
        Option10 = ticket.Option10;
        Option11 = ticket.Option11;
        Option12 = ticket.Option12;
        Option13 = ticket.Option13;
        Option14 = ticket.Option14;
        Option15 = ticket.Option15;
        Option16 = ticket.Option16;
        Option17 = ticket.Option17;
        Option18 = ticket.Option18;
        Option19 = ticket.Option19;
        Option20 = ticket.Option20;
        Option21 = ticket.Option21;
        Option22 = ticket.Option22;
        Option23 = ticket.Option23;
        Option24 = ticket.Option24;
        Option25 = ticket.Option25;
        Option26 = ticket.Option26;
        Option27 = ticket.Option27;
        Option28 = ticket.Option28;
        Option29 = ticket.Option29;
        Option30 = ticket.Option30;
        BookedDate = ticket.BookedDate;
        Salutation = ticket.Salutation;
        Title = ticket.Title;
        Function = ticket.Function;
        Position = ticket.Position;
        BirthDate = ticket.BirthDate;
        AdditionalCompany = ticket.AdditionalCompany;
        Street = ticket.Street;
        PostOffice = ticket.PostOffice;
        PostCode = ticket.PostCode;
        City = ticket.City;
        Country = ticket.Country;
        PhoneDial = ticket.PhoneDial;
        Phone = ticket.Phone;
        Phone2 = ticket.Phone2;
        Mobile = ticket.Mobile;
        Fax = ticket.Fax;
        Url = ticket.Url;
        Branch = ticket.Branch;
        CompanyEmail = ticket.CompanyEmail;
        NewsLetter = ticket.NewsLetter;
        DbCode = ticket.DbCode;
        TimeOfEntryFrom = ticket.TimeOfEntryFrom;
        TimeOfEntryTo = ticket.TimeOfEntryTo;
        ModifiedDate = ticket.ModifiedDate;
        CancelledByOrganizer = ticket.CancelledByOrganizer;
        OrganizerCancelledDate = ticket.OrganizerCancelledDate;
        OrganizerCancelledUserId = ticket.OrganizerCancelledUserId;
        OrganizerCancelledStationId = ticket.OrganizerCancelledStationId;
    }
}
