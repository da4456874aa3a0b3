/*
 * Fills a scan result view model from a Ticket. It uses the ticket's own names and company,
 * falling back to the order's organizer buyer address when they are empty.
 */
using System.Text.RegularExpressions;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Scan;

namespace Prirerix.PCClient.ViewModels.Extensions.Scan
{
    public static class TicketViewModelExtenstion {
        public static void MapTicket(this TicketViewModel ticketViewModel,Ticket ticket, int selectedLanguageId) 
        {
            ticketViewModel.Id = ticket.Id;
            ticketViewModel.OrderId = ticket.OrderId;
            // ticket.TicketType must not be null. Missing infos, or no info being chosen, give an
            // empty type name.
            ticketViewModel.TicketType = ticket.TicketType.TicketTypeInfos != null ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)selectedLanguageId, ticket.TicketType.TicketTypeInfos, tti => tti.Id)?.Name ?? "" : "";
            ticketViewModel.Company = string.IsNullOrEmpty(ticket.Company) ? ticket.Order?.OrganizerBuyer?.Address?.CompanyName ?? "" : ticket.Company;
            var lastName = string.IsNullOrEmpty(ticket.LastName) ? ticket.Order?.OrganizerBuyer?.Address?.LastName ?? "" : ticket.LastName;
            var firstName = string.IsNullOrEmpty(ticket.FirstName) ? ticket.Order?.OrganizerBuyer?.Address?.FirstName ?? "" : ticket.FirstName;
            // When both names are empty, FullName is a single space.
            ticketViewModel.FullName = firstName + " " + lastName;
            // A dot is inserted after every four characters and a trailing dot is removed, so
            // "ABCDEFGHIJ" gives "ABCD.EFGH.IJ" and "ABCDEFGH" gives "ABCD.EFGH".
            ticketViewModel.TicketCodeFormatted = ticket.UniqueKey != null ? Regex.Replace(ticket.UniqueKey, ".{4}", "$0.").TrimEnd('.') : "";
            // No order, or no invoice number, shows as "#0".
            ticketViewModel.InvoiceNumberFormatted = "#" + (ticket.Order?.InvoiceNr ?? 0);            
        }
    }
}
