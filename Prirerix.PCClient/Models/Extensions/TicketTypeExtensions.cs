/*
 * Refreshes a local TicketType in place from the ticket type API model. The copied values cover
 * prices and VAT, sale windows, per-order limits, printing and email options, the Required and
 * Mandatory pairs for buyer fields, and scan rules. Most values are copied as they are. The
 * exceptions are the date windows, which drop their offset, two casts, and the additional fields,
 * which are stored as a JSON string. The method returns nothing and sets no navigation property.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class TicketTypeExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local TicketType.
    /// </summary>
    public static void MapTicketTypeDetailApiModel(this TicketType ticketType, Prirerix.Common.ApiModels.TicketType.TicketTypeApiModel ticketTypeApiModel)
    {
        // Id is overwritten as well, so the local row takes the server's key.
        ticketType.Id = ticketTypeApiModel.Id;
        ticketType.EventId = ticketTypeApiModel.EventId;
        ticketType.TicketsTotal = ticketTypeApiModel.TicketsTotal;
        ticketType.Currency = ticketTypeApiModel.Currency;
        ticketType.Price = ticketTypeApiModel.Price;
        // Each window keeps only its clock time through .DateTime and loses the offset. A null
        // window stays null through ?., so an absent start or end also leaves the local value
        // null.
        ticketType.Start = ticketTypeApiModel.Start?.DateTime;
        ticketType.End = ticketTypeApiModel.End?.DateTime;
        ticketType.VatTypeId = ticketTypeApiModel.VatTypeId;
        ticketType.VatPercentage = ticketTypeApiModel.VatPercentage;
        ticketType.MaxMemberTickets = ticketTypeApiModel.MaxMemberTickets;
        ticketType.BookWithTicketTypeId = ticketTypeApiModel.BookWithTicketTypeId;
        ticketType.SortOrder = ticketTypeApiModel.SortOrder;
        ticketType.PresaleStart = ticketTypeApiModel.PreSaleStart?.DateTime;
        ticketType.PresaleEnd = ticketTypeApiModel.PreSaleEnd?.DateTime;
        ticketType.OpenDoor = ticketTypeApiModel.OpenDoor?.DateTime;
        ticketType.InvoiceEnd = ticketTypeApiModel.InvoiceEnd?.DateTime;
        ticketType.CallCenterEnd = ticketTypeApiModel.CallCenterEnd?.DateTime;
        ticketType.SofortEnd = ticketTypeApiModel.SofortEnd?.DateTime;
        // The nullable int cast keeps a missing PromoCodeIdToPrint as null instead of turning it
        // into zero.
        ticketType.PromoCodeIdToPrint = (int?)ticketTypeApiModel.PromoCodeIdToPrint;
        ticketType.TicketTemplate = ticketTypeApiModel.TicketTemplate;
        ticketType.MaxNumberOfTicketsPerOrder = ticketTypeApiModel.MaxNumberOfTicketsPerOrder;
        ticketType.NumberOfTicketsToBasket = ticketTypeApiModel.NumberOfTicketsToBasket;
        ticketType.FestivalEventIds = ticketTypeApiModel.FestivalEventIds;
        ticketType.HidePriceOnTicket = ticketTypeApiModel.HidePriceOnTicket;
        ticketType.GenerateNoTicket = ticketTypeApiModel.GenerateNoTicket;
        ticketType.TicketByEmail = ticketTypeApiModel.TicketByEmail;
        ticketType.HideReceipt = ticketTypeApiModel.HideReceipt;
        ticketType.NoConfirmationEmail = ticketTypeApiModel.NoConfirmationEmail;
        ticketType.UseWorkflow = ticketTypeApiModel.UseWorkflow;
        // Each buyer field arrives as a Required flag and a Mandatory flag. Both are copied with
        // no check that one implies the other.
        ticketType.SalutationRequired = ticketTypeApiModel.SalutationRequired;
        ticketType.SalutationMandatory = ticketTypeApiModel.SalutationMandatory;
        ticketType.CompanyRequired = ticketTypeApiModel.CompanyRequired;
        ticketType.CompanyMandatory = ticketTypeApiModel.CompanyMandatory;
        ticketType.FirstNameRequired = ticketTypeApiModel.FirstNameRequired;
        ticketType.FirstNameMandatory = ticketTypeApiModel.FirstNameMandatory;
        ticketType.NameRequired = ticketTypeApiModel.NameRequired;
        ticketType.NameMandatory = ticketTypeApiModel.NameMandatory;
        ticketType.BirthDateRequired = ticketTypeApiModel.BirthDateRequired;
        ticketType.BirthDateMandatory = ticketTypeApiModel.BirthDateMandatory;
        ticketType.AddressRequired = ticketTypeApiModel.AddressRequired;
        ticketType.AddressMandatory = ticketTypeApiModel.AddressMandatory;
        ticketType.PostalCodeAndCityRequired = ticketTypeApiModel.PostalCodeAndCityRequired;
        ticketType.PostalCodeAndCityMandatory = ticketTypeApiModel.PostalCodeAndCityMandatory;
        ticketType.EmailRequired = ticketTypeApiModel.EmailRequired;
        ticketType.EmailMandatory = ticketTypeApiModel.EmailMandatory;
        ticketType.IsActive = ticketTypeApiModel.IsActive;
        ticketType.HideDateTime = ticketTypeApiModel.HideDateTime;
        ticketType.IsOverheadCalculateActive = ticketTypeApiModel.IsOverheadCalculateActive;
        ticketType.ColorCode = ticketTypeApiModel.ColorCode;
        ticketType.IsSoldOut = ticketTypeApiModel.IsSoldOut;
        ticketType.ShowImageOnTop = ticketTypeApiModel.ShowImageOnTop;
        ticketType.BlockAutoMailer = ticketTypeApiModel.BlockAutoMailer;
        ticketType.DontShowInsurance = ticketTypeApiModel.DontShowInsurance;
        ticketType.VatInGivenAmount = ticketTypeApiModel.VatInGivenAmount;
        ticketType.SenderEmail = ticketTypeApiModel.SenderEmail;
        ticketType.ReplyTo = ticketTypeApiModel.ReplyTo;
        ticketType.EmailTemplate = ticketTypeApiModel.EmailTemplate;
        // These dates are assigned without the .DateTime step used for the windows above, so no
        // offset is stripped here.
        ticketType.ModifiedDate = ticketTypeApiModel.ModifiedDate;
        ticketType.DateCreated = ticketTypeApiModel.DateCreated;
        ticketType.HidePassbook = ticketTypeApiModel.HidePassbook;
        ticketType.ExternalTicketCode = ticketTypeApiModel.ExternalTicketCode;
        ticketType.SendSMSOrder = ticketTypeApiModel.SendSMSOrder;
        ticketType.PhoneRequired = ticketTypeApiModel.PhoneRequired;
        ticketType.PhoneMandatory = ticketTypeApiModel.PhoneMandatory;
        // ValidationType is stored as its int value.
        ticketType.ValidationType = (int)ticketTypeApiModel.ValidationType;
        ticketType.AllowExitScans = ticketTypeApiModel.AllowExitScans;
        ticketType.ManualCheck = ticketTypeApiModel.ManualCheck;
        // Serialized with System.Text.Json default options. A null AdditionalFields becomes the
        // text null, not a null string, so readers must deserialize it before use.
        ticketType.AdditionalFields = System.Text.Json.JsonSerializer.Serialize(ticketTypeApiModel.AdditionalFields);
    }
}
