/*
 * Copies the address, contact, custom and option fields of a ticket into a TicketAddressApiModel.
 * No price, VAT or status field is set on the target. The target is changed in place and nothing
 * is returned.
 */
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class TicketAddressApiModelModelExtensions
    {
        /// <summary>
        /// Taking BaseTicket lets the same mapping serve every ticket class built on it.
        /// </summary>
        public static void MapTicket(this TicketAddressApiModel ticketAddressApiModel, BaseTicket ticket)
        {
            ticketAddressApiModel.Company = ticket.Company;
            ticketAddressApiModel.FirstName = ticket.FirstName;
            // The target's Name holds the ticket's LastName; every other property here keeps the
            // same name on both sides.
            ticketAddressApiModel.Name = ticket.LastName;
            ticketAddressApiModel.Email = ticket.Email;
            ticketAddressApiModel.Salutation = ticket.Salutation;
            ticketAddressApiModel.Title = ticket.Title;
            ticketAddressApiModel.Function = ticket.Function;
            ticketAddressApiModel.Position = ticket.Position;
            ticketAddressApiModel.BirthDate = ticket.BirthDate;
            ticketAddressApiModel.Mobile = ticket.Mobile;
            ticketAddressApiModel.AdditionalCompany = ticket.AdditionalCompany;
            ticketAddressApiModel.Street = ticket.Street;
            ticketAddressApiModel.PostOffice = ticket.PostOffice;
            ticketAddressApiModel.PostCode = ticket.PostCode;
            ticketAddressApiModel.City = ticket.City;
            ticketAddressApiModel.Country = ticket.Country;
            ticketAddressApiModel.Phone = ticket.Phone;
            ticketAddressApiModel.PhoneDial = ticket.PhoneDial;
            ticketAddressApiModel.Fax = ticket.Fax;
            ticketAddressApiModel.Url = ticket.Url;
            ticketAddressApiModel.Branch = ticket.Branch;
            ticketAddressApiModel.CompanyEmail = ticket.CompanyEmail;
            // CustomValue1 to CustomValue4 and Option1 to Option20 are copied without filtering,
            // so empty source values overwrite whatever the target held.
            ticketAddressApiModel.CustomValue1 = ticket.CustomValue1;
            ticketAddressApiModel.CustomValue2 = ticket.CustomValue2;
            ticketAddressApiModel.CustomValue3 = ticket.CustomValue3;
            ticketAddressApiModel.CustomValue4 = ticket.CustomValue4;
            ticketAddressApiModel.Option1 = ticket.Option1;
            ticketAddressApiModel.Option2 = ticket.Option2;
            ticketAddressApiModel.Option3 = ticket.Option3;
            ticketAddressApiModel.Option4 = ticket.Option4;
            ticketAddressApiModel.Option5 = ticket.Option5;
            ticketAddressApiModel.Option6 = ticket.Option6;
            ticketAddressApiModel.Option7 = ticket.Option7;
            ticketAddressApiModel.Option8 = ticket.Option8;
            ticketAddressApiModel.Option9 = ticket.Option9;
            ticketAddressApiModel.Option10 = ticket.Option10;
            ticketAddressApiModel.Option11 = ticket.Option11;
            ticketAddressApiModel.Option12 = ticket.Option12;
            ticketAddressApiModel.Option13 = ticket.Option13;
            ticketAddressApiModel.Option14 = ticket.Option14;
            ticketAddressApiModel.Option15 = ticket.Option15;
            ticketAddressApiModel.Option16 = ticket.Option16;
            ticketAddressApiModel.Option17 = ticket.Option17;
            ticketAddressApiModel.Option18 = ticket.Option18;
            ticketAddressApiModel.Option19 = ticket.Option19;
            ticketAddressApiModel.Option20 = ticket.Option20;
        }
    }
}
