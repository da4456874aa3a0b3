/*
 * Maps Model.ScanLog into IScanLogApiModel form. It carries the scan time, ticket key and status
 * ids, plus the organizer, event, ticket type and ticket ids. It also holds deletion data, device
 * details and the buyer's name. The parameterless constructor lets a serializer create and fill
 * it.
 */
using System;
using Newtonsoft.Json;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class ScanLogApiModel : BaseApiModel, IScanLogApiModel
{
    public int Id { get; set; }

    public DateTime TimeStamp { get; set; }

    public string TicketUniqueKey { get; set; }

    public int StatusId { get; set; }

    public int? EntryStatusId { get; set; }

    public int? OrganizerId { get; set; }

    public int? EventId { get; set; }

    public int? TicketTypeId { get; set; }

    public int? TicketId { get; set; }

    public bool IsDeleted { get; set; }

    public string MacAddress { get; set; }

    public DateTime? DeleteDate { get; set; }

    public string DeviceName { get; set; }

    public bool ExitScan { get; set; }
    public string TicketBuyerName { get; set; }
    public string TicketBuyerLastName { get; set; }

    public ScanLogApiModel() { }

    /// <summary>
    /// Every value is copied unchanged, and the nullable ids stay null when the log has none.
    /// </summary>
    public ScanLogApiModel(Model.ScanLog scanLog)
    {
        Id = scanLog.Id;
        IsDeleted = scanLog.IsDeleted;
        TimeStamp = scanLog.TimeStamp;
        TicketUniqueKey = scanLog.TicketUniqueKey;
        StatusId = scanLog.StatusId;
        OrganizerId = scanLog.OrganizerId;
        EventId = scanLog.EventId;
        TicketTypeId = scanLog.TicketTypeId;
        TicketId = scanLog.TicketId;
        DeleteDate = scanLog.DeleteDate;
        MacAddress = scanLog.MacAddress;
        DeviceName = scanLog.DeviceName;
        // ExitScan takes its value from the model property spelled ExistScan.
        ExitScan = scanLog.ExistScan;
        EntryStatusId = scanLog.EntryStatusId;
        TicketBuyerName = scanLog.TicketBuyerName;
        TicketBuyerLastName = scanLog.TicketBuyerLastName;
    }
}
