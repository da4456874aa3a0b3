/*
 * Declares builders of printable WPF documents. A badge comes back as a FlowDocument or as a
 * DocumentPaginator; tickets, cancellations, receipts, cash register and cash count prints come
 * back as paginators. The template is chosen by an enum or a path, and the values to fill in
 * arrive as non-generic Hashtables.
 */
using System.Collections;
using System.Windows.Documents;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Print;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IPrinterBusinessLogic
{
    /// <summary>
    /// Returns the flow document itself, while GetBadge takes the same two inputs and returns a
    /// paginator.
    /// </summary>
    FlowDocument GetBadgeDocument(BadgeData badgeData, BadgeDetails badgeDetails);

    DocumentPaginator GetBadge(BadgeData badgeData, BadgeDetails badgeDetails);

    DocumentPaginator GetTicket(PcClientTicketTemplateEnum ticketTemplate, Hashtable ticketDetails);

    DocumentPaginator GetCancelTicket(Hashtable substitutionTable);

    DocumentPaginator GetReceipt(string templateContentPath, IList<TicketReceiptViewModel> ticketReceiptViewModels, Hashtable receiptDetails);

    DocumentPaginator GetCancelReceipt(string templatePath, IList<TicketReceiptViewModel> tickets,
        Hashtable orderValues);

    /// <summary>
    /// Each dictionary value is a four-part tuple of a string, an int and two decimals, keyed by an
    /// int.
    /// </summary>
    DocumentPaginator GetCashRegister(string templatePath, Hashtable cashRegisterValues,
        Dictionary<int, Tuple<string, int, decimal, decimal>> ticketDetails);

    DocumentPaginator GetCashCount(string templatePath, Hashtable cashRegisterValues);
}
