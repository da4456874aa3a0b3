/*
 * Records which printer serves each output (tickets, badges, cash register and receipts), along
 * with the ticket template, header images and logo-hiding choices. The [Serializable] marker lets
 * serializers that require it store these settings.
 */
using System;

namespace Prirerix.PCClient.Models
{
    [Serializable]
    public class PrinterSettings
    {
        public string? TicketPrinter { get; set; }
        public int? TicketTemplate { get; set; }
        public string? TicketHeaderImage { get; set; }
        public bool HidePrirerixLogoOnTicket { get; set; }
        public string? BadgePrinter { get; set; }
        public int BadgeSettingsId { get; set; }
        public string? CashRegisterPrinter { get; set; }
        public string? ReceiptPrinter { get; set; }
        public string? ReceiptHeaderImage { get; set; }
        public bool HidePrirerixLogoOnReceipt { get; set; }
    }
}
