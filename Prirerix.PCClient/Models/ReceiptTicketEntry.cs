/*
 * One receipt line: ticket title, count and line total, all held as text.
 */
namespace Prirerix.PCClient.Models
{
    class ReceiptTicketEntry
    {
        public string? TicketTitle { get; set; }
        public string? NrOfTickets { get; set; }
        public string? TicketsTotal { get; set; }
    }
}
