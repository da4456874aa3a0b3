/*
 * Record of one scan, holding the status, an optional entry status, optional organizer, event,
 * ticket type and ticket references, and a timestamp.
 */
using System;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IScanLog : IBaseEntity
    {
        int StatusId { get; set; }

        int? EntryStatusId { get; set; }

        int? OrganizerId { get; set; }

        int? EventId { get; set; }

        int? TicketTypeId { get; set; }

        int? TicketId { get; set; }

        DateTime TimeStamp { get; set; }
    }
}
