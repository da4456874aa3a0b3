/*
 * Records one ticket scan: when it happened, the ticket key read, a status code, and optional
 * links to the organizer, event, ticket type and ticket.
 */
using System;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class ScanLog : SyncModel, IBaseModel
    {
        public int? ScanLogId { get; set; }
        public DateTime TimeStamp { get; set; }
        public string? TicketUniqueKey { get; set; }
        public int StatusId { get; set; }
        public int? OrganizerId { get; set; }
        public int? EventId { get; set; }
        public int? TicketTypeId { get; set; }
        public int? TicketId { get; set; }
        /// <summary>
        /// A deletion is marked with IsDeleted and DeleteDate rather than by removing the row, and
        /// nothing here keeps those two fields in step.
        /// </summary>
        public bool IsDeleted { get; set; }
        public DateTime? DeleteDate { get; set; }
        public int? EntryStatusId { get; set; }
        public Ticket? Ticket { get; set; }
        public Event? Event { get; set; }
        public TicketType? TicketType { get; set; }
        public Organizer? Organizer { get; set; }
    }
}
