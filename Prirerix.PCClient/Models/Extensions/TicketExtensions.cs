/*
 * Fills an existing client-side Ticket in place from one of three sources: a full ticket API
 * model, a shop-basket ticket API model, or the order-details view model that the user edits. Each
 * method writes straight onto the ticket passed in, so the caller's instance is changed and no new
 * object is built. Both API mappings apply the same conversions: a missing (null) amount or VAT
 * value becomes 0, and an occupancy or master-ticket id of 0 becomes null. The view-model mapping
 * writes only personal, contact, custom and option fields. It can therefore be applied over a
 * ticket already filled from an API model without erasing its ids, prices, status or dates.
 */
using Prirerix.Common.ApiModels.PromotionCode;
using Prirerix.Common.ApiModels.ShopBasket;
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.ViewModels.OrderDetails;

namespace Prirerix.PCClient.Models.Extensions;

public static class TicketExtensions
{
    /// <summary>
    /// Copies every listed field from the API model onto the ticket and returns that same instance,
    /// so a call can be chained or used in a projection such as new
    /// Ticket().MapTicketApiModel(model). Neither argument is checked: a null ticket or null model
    /// throws NullReferenceException at the first assignment. Fields not assigned here keep
    /// whatever the ticket already held.
    /// </summary>
    public static Ticket MapTicketApiModel(this Ticket ticket, TicketApiModel ticketApiModel)
    {
        ticket.Id = ticketApiModel.Id;
        ticket.OrderId = ticketApiModel.OrderId;
        ticket.TicketTypeId = ticketApiModel.TicketTypeId;
        // Price holds the charged price, while the model's TicketPrice is stored as OriginalPrice
        // on the next line. Both are kept next to TicketTypePrice so the client has all three
        // figures.
        ticket.Price = ticketApiModel.Price;
        ticket.OriginalPrice = ticketApiModel.TicketPrice;
        ticket.TicketTypePrice = ticketApiModel.TicketTypePrice;
        // The model's Currency lands in OriginalCurrency, which pairs with OriginalPrice above.
        ticket.OriginalCurrency = ticketApiModel.Currency;
        ticket.UniqueKey = ticketApiModel.UniqueKey;
        ticket.Email = ticketApiModel.Email;
        ticket.IsCancelled = ticketApiModel.IsCancelled;
        ticket.PromotionCodeCode = ticketApiModel.PromotionCode;
        ticket.GeneratedPromotionCodeCode = ticketApiModel.GeneratedPromotionCode;
        // This line and the other ?? 0 lines (PosChargeVat, Vat, TicketVATPercentage and the
        // overhead and insurance amounts) turn a null from the API into zero. For example,
        // PosCharge null gives 0 and 2.50 gives 2.50, so later arithmetic never meets a null
        // amount.
        ticket.PosCharge = ticketApiModel.PosCharge ?? 0;
        ticket.PosChargeVat = ticketApiModel.PosChargeVat ?? 0;
        ticket.Vat = ticketApiModel.Vat ?? 0;
        ticket.TicketVATPercentage = ticketApiModel.TicketVatPercentage ?? 0;
        ticket.Remark = ticketApiModel.Remark;
        // An occupancy id of 0 is stored as null, so the ticket shows "no occupancy" rather than a
        // reference to id 0. For example, 0 becomes null and 17 stays 17.
        ticket.OccupancyId = ticketApiModel.OccupancyId == 0 ? null : ticketApiModel.OccupancyId;
        ticket.OverheadCalculationStatus = ticketApiModel.OverheadCalculationStatus;
        // The same zero-to-null rule applies to the master ticket reference: 0 becomes null and
        // any other id is copied.
        ticket.MasterTicketId = ticketApiModel.MasterTicketId == 0 ? null : ticketApiModel.MasterTicketId;
        ticket.OverheadAmount = ticketApiModel.OverheadAmount ?? 0;
        ticket.OverheadVatAmount = ticketApiModel.OverheadVatAmount ?? 0;
        ticket.InsuranceAmount = ticketApiModel.InsuranceAmount ?? 0;
        ticket.PriceOverwritten = ticketApiModel.PriceOverwritten;
        // Cancellation and booking dates are copied unchanged, with no conversion or defaulting.
        ticket.CancelledDate = ticketApiModel.CancelledDate;
        ticket.BookedDate = ticketApiModel.BookedDate;
        ticket.NewsLetter = ticketApiModel.NewsLetter;
        ticket.DbCode = ticketApiModel.DbCode;
        ticket.Company = ticketApiModel.Company;
        // The source names differ in casing (Firstname and Lastname), but the values are copied
        // straight into FirstName and LastName.
        ticket.FirstName = ticketApiModel.Firstname;
        ticket.LastName = ticketApiModel.Lastname;
        ticket.Email = ticketApiModel.Email;
        ticket.Salutation = ticketApiModel.Salutation;
        ticket.Title = ticketApiModel.Title;
        ticket.Function = ticketApiModel.Function;
        ticket.Position = ticketApiModel.Position;
        ticket.BirthDate = ticketApiModel.BirthDate;
        ticket.AdditionalCompany = ticketApiModel.AdditionalCompany;
        ticket.Street = ticketApiModel.Street;
        ticket.PostOffice = ticketApiModel.PostOffice;
        ticket.PostCode = ticketApiModel.PostCode;
        ticket.City = ticketApiModel.City;
        ticket.Country = ticketApiModel.Country;
        ticket.Phone = ticketApiModel.Phone;
        ticket.PhoneDial = ticketApiModel.PhoneDial;
        ticket.Mobile = ticketApiModel.Mobile;
        ticket.Fax = ticketApiModel.Fax;
        ticket.Url = ticketApiModel.Url;
        ticket.Branch = ticketApiModel.Branch;
        ticket.CompanyEmail = ticketApiModel.CompanyEmail;
        // The four custom values and the twenty options are copied as they are, with no trimming,
        // validation or null replacement.
        ticket.CustomValue1 = ticketApiModel.CustomValue1;
        ticket.CustomValue2 = ticketApiModel.CustomValue2;
        ticket.CustomValue3 = ticketApiModel.CustomValue3;
        ticket.CustomValue4 = ticketApiModel.CustomValue4;
        ticket.Option1 = ticketApiModel.Option1;
        ticket.Option2 = ticketApiModel.Option2;
        ticket.Option3 = ticketApiModel.Option3;
        ticket.Option4 = ticketApiModel.Option4;
        ticket.Option5 = ticketApiModel.Option5;
        ticket.Option6 = ticketApiModel.Option6;
        ticket.Option7 = ticketApiModel.Option7;
        ticket.Option8 = ticketApiModel.Option8;
        ticket.Option9 = ticketApiModel.Option9;
        ticket.Option10 = ticketApiModel.Option10;
        ticket.Option11 = ticketApiModel.Option11;
        ticket.Option12 = ticketApiModel.Option12;
        ticket.Option13 = ticketApiModel.Option13;
        ticket.Option14 = ticketApiModel.Option14;
        ticket.Option15 = ticketApiModel.Option15;
        ticket.Option16 = ticketApiModel.Option16;
        ticket.Option17 = ticketApiModel.Option17;
        ticket.Option18 = ticketApiModel.Option18;
        ticket.Option19 = ticketApiModel.Option19;
        ticket.Option20 = ticketApiModel.Option20;
        // The entry time window is copied as given.
        ticket.TimeOfEntryFrom = ticketApiModel.TimeOfEntryFrom;
        ticket.TimeOfEntryTo = ticketApiModel.TimeOfEntryTo;
        // These three organizer-cancellation fields are set only by this mapping. The shop-basket
        // and view-model mappings leave them as they were.
        ticket.CancelledByOrganizer = ticketApiModel.CancelledByOrganizer;
        ticket.OrganizerCancelledUserId = ticketApiModel.OrganizerCancelledUserId;
        ticket.OrganizerCancelledDate = ticketApiModel.OrganizerCancelledDate;
        return ticket;
    }
    
    /// <summary>
    /// Performs the same in-place copy as MapTicketApiModel, but from a shop-basket ticket and with
    /// no return value. It uses the same null-to-zero and zero-to-null rules. It does not touch
    /// CancelledByOrganizer, OrganizerCancelledUserId or OrganizerCancelledDate, so those keep any
    /// earlier values. A null ticket or model throws NullReferenceException.
    /// </summary>
    public static void MapShopBasketTicketApiModel(this Ticket ticket, ShopBasketTicketApiModel shopBasketTicketApiModel)
    {
        ticket.Id = shopBasketTicketApiModel.Id;
        ticket.OrderId = shopBasketTicketApiModel.OrderId;
        ticket.TicketTypeId = shopBasketTicketApiModel.TicketTypeId;
        ticket.Price = shopBasketTicketApiModel.Price;
        // Here TicketTypePrice is assigned before OriginalPrice. The fields are independent, so
        // the order has no effect.
        ticket.TicketTypePrice = shopBasketTicketApiModel.TicketTypePrice;
        ticket.OriginalPrice = shopBasketTicketApiModel.TicketPrice;
        ticket.OriginalCurrency = shopBasketTicketApiModel.Currency;
        ticket.UniqueKey = shopBasketTicketApiModel.UniqueKey;
        ticket.Email = shopBasketTicketApiModel.Email;
        ticket.IsCancelled = shopBasketTicketApiModel.IsCancelled;
        ticket.PromotionCodeCode = shopBasketTicketApiModel.PromotionCode;
        ticket.GeneratedPromotionCodeCode = shopBasketTicketApiModel.GeneratedPromotionCode;
        // A null POS charge, VAT or percentage becomes 0, as in the full API mapping.
        ticket.PosCharge = shopBasketTicketApiModel.PosCharge ?? 0;
        ticket.PosChargeVat = shopBasketTicketApiModel.PosChargeVat ?? 0;
        ticket.Vat = shopBasketTicketApiModel.Vat ?? 0;
        ticket.TicketVATPercentage = shopBasketTicketApiModel.TicketVatPercentage ?? 0;
        ticket.Remark = shopBasketTicketApiModel.Remark;
        // An occupancy id of 0 is stored as null. The master ticket id two lines below follows the
        // same rule.
        ticket.OccupancyId = shopBasketTicketApiModel.OccupancyId == 0 ? null : shopBasketTicketApiModel.OccupancyId;
        ticket.OverheadCalculationStatus = shopBasketTicketApiModel.OverheadCalculationStatus;
        ticket.MasterTicketId = shopBasketTicketApiModel.MasterTicketId == 0 ? null : shopBasketTicketApiModel.MasterTicketId;
        // Missing overhead, overhead VAT and insurance amounts become 0.
        ticket.OverheadAmount = shopBasketTicketApiModel.OverheadAmount ?? 0;
        ticket.OverheadVatAmount = shopBasketTicketApiModel.OverheadVatAmount ?? 0;
        ticket.InsuranceAmount = shopBasketTicketApiModel.InsuranceAmount ?? 0;
        ticket.PriceOverwritten = shopBasketTicketApiModel.PriceOverwritten;
        // Cancellation and booking dates are copied unchanged, as in the full API mapping.
        ticket.CancelledDate = shopBasketTicketApiModel.CancelledDate;
        ticket.BookedDate = shopBasketTicketApiModel.BookedDate;
        ticket.NewsLetter = shopBasketTicketApiModel.NewsLetter;
        ticket.DbCode = shopBasketTicketApiModel.DbCode;
        ticket.Company = shopBasketTicketApiModel.Company;
        // Firstname and Lastname from the basket model are copied into FirstName and LastName.
        ticket.FirstName = shopBasketTicketApiModel.Firstname;
        ticket.LastName = shopBasketTicketApiModel.Lastname;
        ticket.Email = shopBasketTicketApiModel.Email;
        ticket.Salutation = shopBasketTicketApiModel.Salutation;
        ticket.Title = shopBasketTicketApiModel.Title;
        ticket.Function = shopBasketTicketApiModel.Function;
        ticket.Position = shopBasketTicketApiModel.Position;
        ticket.BirthDate = shopBasketTicketApiModel.BirthDate;
        ticket.AdditionalCompany = shopBasketTicketApiModel.AdditionalCompany;
        ticket.Street = shopBasketTicketApiModel.Street;
        ticket.PostOffice = shopBasketTicketApiModel.PostOffice;
        ticket.PostCode = shopBasketTicketApiModel.PostCode;
        ticket.City = shopBasketTicketApiModel.City;
        ticket.Country = shopBasketTicketApiModel.Country;
        ticket.Phone = shopBasketTicketApiModel.Phone;
        ticket.PhoneDial = shopBasketTicketApiModel.PhoneDial;
        ticket.Mobile = shopBasketTicketApiModel.Mobile;
        ticket.Fax = shopBasketTicketApiModel.Fax;
        ticket.Url = shopBasketTicketApiModel.Url;
        ticket.Branch = shopBasketTicketApiModel.Branch;
        ticket.CompanyEmail = shopBasketTicketApiModel.CompanyEmail;
        // Custom values and options are copied as they are, with no checks.
        ticket.CustomValue1 = shopBasketTicketApiModel.CustomValue1;
        ticket.CustomValue2 = shopBasketTicketApiModel.CustomValue2;
        ticket.CustomValue3 = shopBasketTicketApiModel.CustomValue3;
        ticket.CustomValue4 = shopBasketTicketApiModel.CustomValue4;
        ticket.Option1 = shopBasketTicketApiModel.Option1;
        ticket.Option2 = shopBasketTicketApiModel.Option2;
        ticket.Option3 = shopBasketTicketApiModel.Option3;
        ticket.Option4 = shopBasketTicketApiModel.Option4;
        ticket.Option5 = shopBasketTicketApiModel.Option5;
        ticket.Option6 = shopBasketTicketApiModel.Option6;
        ticket.Option7 = shopBasketTicketApiModel.Option7;
        ticket.Option8 = shopBasketTicketApiModel.Option8;
        ticket.Option9 = shopBasketTicketApiModel.Option9;
        ticket.Option10 = shopBasketTicketApiModel.Option10;
        ticket.Option11 = shopBasketTicketApiModel.Option11;
        ticket.Option12 = shopBasketTicketApiModel.Option12;
        ticket.Option13 = shopBasketTicketApiModel.Option13;
        ticket.Option14 = shopBasketTicketApiModel.Option14;
        ticket.Option14 = shopBasketTicketApiModel.Option14;
        ticket.Option15 = shopBasketTicketApiModel.Option15;
        ticket.Option16 = shopBasketTicketApiModel.Option16;
        ticket.Option17 = shopBasketTicketApiModel.Option17;
        ticket.Option18 = shopBasketTicketApiModel.Option18;
        ticket.Option19 = shopBasketTicketApiModel.Option19;
        ticket.Option20 = shopBasketTicketApiModel.Option20;
        // The entry time window is the last group copied.
        ticket.TimeOfEntryFrom = shopBasketTicketApiModel.TimeOfEntryFrom;
        ticket.TimeOfEntryTo = shopBasketTicketApiModel.TimeOfEntryTo;
    }

    /// <summary>
    /// Writes back only the personal, address, contact, custom and option fields from the
    /// order-details view model. It never sets Id, OrderId, prices, VAT, cancellation state or
    /// booking data, so a ticket first filled by an API mapping keeps those values after the user's
    /// edits are applied. Values are copied as they are: an empty or null entry in the view model
    /// overwrites the ticket's existing value.
    /// </summary>
    public static void MapTicketDetailsViewModel(this Ticket ticket, TicketDetailsViewModel ticketDetailsViewModel)
    {
        ticket.Company = ticketDetailsViewModel.Company;
        ticket.FirstName = ticketDetailsViewModel.FirstName;
        // The view model keeps the surname in Name, and that value becomes the ticket's LastName.
        ticket.LastName = ticketDetailsViewModel.Name;
        ticket.Email = ticketDetailsViewModel.Email;
        ticket.Salutation = ticketDetailsViewModel.Salutation;
        ticket.Title = ticketDetailsViewModel.Title;
        ticket.Function = ticketDetailsViewModel.Function;
        ticket.Position = ticketDetailsViewModel.Position;
        // BirthDate is the only date this mapping changes.
        ticket.BirthDate = ticketDetailsViewModel.BirthDate;
        ticket.AdditionalCompany = ticketDetailsViewModel.AdditionalCompany;
        ticket.Street = ticketDetailsViewModel.Street;
        ticket.PostOffice = ticketDetailsViewModel.PostOffice;
        ticket.PostCode = ticketDetailsViewModel.PostCode;
        ticket.City = ticketDetailsViewModel.City;
        ticket.Country = ticketDetailsViewModel.Country;
        ticket.Phone = ticketDetailsViewModel.Phone;
        ticket.PhoneDial = ticketDetailsViewModel.PhoneDial;
        ticket.Mobile = ticketDetailsViewModel.Mobile;
        ticket.Fax = ticketDetailsViewModel.Fax;
        ticket.Url = ticketDetailsViewModel.Url;
        ticket.Branch = ticketDetailsViewModel.Branch;
        ticket.CompanyEmail = ticketDetailsViewModel.CompanyEmail;
        // The custom values and options from the edit form replace those on the ticket one for
        // one.
        ticket.CustomValue1 = ticketDetailsViewModel.CustomValue1;
        ticket.CustomValue2 = ticketDetailsViewModel.CustomValue2;
        ticket.CustomValue3 = ticketDetailsViewModel.CustomValue3;
        ticket.CustomValue4 = ticketDetailsViewModel.CustomValue4;
        ticket.Option1 = ticketDetailsViewModel.Option1;
        ticket.Option2 = ticketDetailsViewModel.Option2;
        ticket.Option3 = ticketDetailsViewModel.Option3;
        ticket.Option4 = ticketDetailsViewModel.Option4;
        ticket.Option5 = ticketDetailsViewModel.Option5;
        ticket.Option6 = ticketDetailsViewModel.Option6;
        ticket.Option7 = ticketDetailsViewModel.Option7;
        ticket.Option8 = ticketDetailsViewModel.Option8;
        ticket.Option9 = ticketDetailsViewModel.Option9;
        ticket.Option10 = ticketDetailsViewModel.Option10;
        ticket.Option11 = ticketDetailsViewModel.Option11;
        ticket.Option12 = ticketDetailsViewModel.Option12;
        ticket.Option13 = ticketDetailsViewModel.Option13;
        ticket.Option14 = ticketDetailsViewModel.Option14;
        ticket.Option14 = ticketDetailsViewModel.Option14;
        ticket.Option14 = ticketDetailsViewModel.Option14;
        // Options 15 to 20 end the copy. Nothing else on the ticket is changed by this method.
        ticket.Option15 = ticketDetailsViewModel.Option15;
        ticket.Option16 = ticketDetailsViewModel.Option16;
        ticket.Option17 = ticketDetailsViewModel.Option17;
        ticket.Option18 = ticketDetailsViewModel.Option18;
        ticket.Option19 = ticketDetailsViewModel.Option19;
        ticket.Option20 = ticketDetailsViewModel.Option20;
    }
}
