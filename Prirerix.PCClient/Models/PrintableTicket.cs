/*
 * Gathers the values printed on a single ticket: event and price lines, VAT, codes, buyer name,
 * printing details, seating and images. Every field is a nullable string, so prices, dates and
 * percentages must be formatted before they are assigned.
 */
using Prirerix.Common.Model;

namespace Prirerix.PCClient.Models
{
    class PrintableTicket
    {
        public string? EventName { get; set; }
        public string? StartDateTime { get; set; }
        public string? TicketName { get; set; }
        public string? TicketPrice { get; set; }
        public string? Currency { get; set; }
        public string? VATPercentage { get; set; }
        public string? VAT { get; set; }
        public string? TotalTicketPrice { get; set; }
        public string? TicketCode { get; set; }
        public string? OrderNumber { get; set; }
        public string? TicketBuyerFirstName { get; set; }
        public string? TicketBuyerLastName { get; set; }
        public string? TicketPrintingDateTime { get; set; }
        public string? TicketPrintingPOS { get; set; }
        public string? TicketSeatingZone { get; set; }
        public string? TicketSeatingRow { get; set; }
        public string? TicketSeatingSeatNr { get; set; }
        /// <summary>
        /// The image fields hold text, so an image must be turned into a string form before it is
        /// set here.
        /// </summary>
        public string? LogoImage { get; set; }
        public string? BarcodeImage { get; set; }

        public PrintableTicket() { }
    }
}
