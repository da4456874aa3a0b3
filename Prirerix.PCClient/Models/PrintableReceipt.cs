/*
 * Carries the text values placed on a printed receipt. Every field is a string, totals and counts
 * included, so numbers must be formatted before they are stored here.
 */
namespace Prirerix.PCClient.Models
{
    class PrintableReceipt
    {
        public string? ReceiptPrintingPOS { get; set; }
        public string? TicketValidityPeriod { get; set; }
        public ReceiptTicketEntry[]? TicketEntries { get; set; }
        public string? TotalTitle { get; set; }
        public string? TotalNrOfTickets { get; set; }
        public string? TotalAmount { get; set; }
        public string? LogoImage { get; set; }
        public PrintableReceipt() { }
    }
}
