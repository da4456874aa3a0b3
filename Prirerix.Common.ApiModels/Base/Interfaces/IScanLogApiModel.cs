/*
 * Records one ticket scan: its time, the scanned ticket key, a status id, optional organizer,
 * event, ticket type and ticket ids, the scanning device, an exit-scan flag, and an IsDeleted flag
 * with an optional DeleteDate.
 */
using System;

namespace Prirerix.Common.ApiModels.Base.Interfaces;

public interface IScanLogApiModel
{
    int Id { get; set; }
    DateTime TimeStamp { get; set; }
    string TicketUniqueKey { get; set; }
    int StatusId { get; set; }
    int? OrganizerId { get; set; }
    int? EventId { get; set; }
    int? TicketTypeId { get; set; }
    int? TicketId { get; set; }
    bool IsDeleted { get; set; }
    string MacAddress { get; set; }
    string DeviceName { get; set; }
    bool ExitScan { get; set; }
    DateTime? DeleteDate { get; set; }
    int? EntryStatusId { get; set; }
}
