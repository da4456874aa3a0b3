/*
 * Scanning state of one ticket: its key, buyer names, first and last entry and exit times, entry
 * status and status id. The mapping constructor copies each value from a TicketScanningStatus
 * unchanged. The three times stay null when the source has none, and EntryStatus may be null while
 * StatusId is always an int.
 */
using System;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class TicketScanningStatusApiModel
    {
        public string UniqueKey { get; set; }

        public string TicketBuyerName { get; set; }

        public string TicketBuyerLastName { get; set; }

        public DateTimeOffset? FirstEntry { get; set; }

        public DateTimeOffset? LastEntry { get; set; }

        public DateTimeOffset? Exit { get; set; }

        public int? EntryStatus { get; set; }

        public int StatusId { get; set; }

        public TicketScanningStatusApiModel() { }

        public TicketScanningStatusApiModel(TicketScanningStatus ticketScanningStatus)
        {
            UniqueKey = ticketScanningStatus.UniqueKey;
            TicketBuyerName = ticketScanningStatus.TicketBuyerName;
            TicketBuyerLastName = ticketScanningStatus.TicketBuyerLastName;
            FirstEntry = ticketScanningStatus.FirstEntry;
            LastEntry = ticketScanningStatus.LastEntry;
            Exit = ticketScanningStatus.Exit;
            EntryStatus = ticketScanningStatus.EntryStatus;
            StatusId = ticketScanningStatus.StatusId;
        }
    }
}
