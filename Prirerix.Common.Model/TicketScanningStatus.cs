/*
 * Holds one ticket's scan state as a plain, non-serializable object. The id and the entry, exit
 * and status values are nullable and stay empty until set, while StatusId is a plain int that
 * defaults to zero.
 */
using System;

namespace Prirerix.Common.Model
{
    public class TicketScanningStatus
    {
        public int? TicketId { get; set; }
        public string UniqueKey { get; set; }
        public string TicketBuyerName { get; set; }
        public string TicketBuyerLastName { get; set; }
        public DateTimeOffset? FirstEntry { get; set; }
        public DateTimeOffset? LastEntry { get; set; }
        public DateTimeOffset? Exit { get; set; }
        public int? EntryStatus { get; set; }
        public int StatusId { get; set; }
    }
}
