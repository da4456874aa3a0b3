namespace Prirerix.PCClient.Models.Extensions;

public static class ScanLogExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local ScanLog.
    /// </summary>
    public static ScanLog MapScanLogApiModel(this ScanLog scanLog, Prirerix.Common.ApiModels.ScanLog.ScanLogApiModel scanLogApiModel)
    {
        // The local key stays; the server's id is kept in ScanLogId.
        scanLog.ScanLogId = scanLogApiModel.Id;
        scanLog.TimeStamp = scanLogApiModel.TimeStamp;
        scanLog.TicketUniqueKey = scanLogApiModel.TicketUniqueKey;
        scanLog.StatusId = scanLogApiModel.StatusId;
        scanLog.OrganizerId = scanLogApiModel.OrganizerId;
        scanLog.EventId = scanLogApiModel.EventId;
        scanLog.TicketTypeId = scanLogApiModel.TicketTypeId;
        scanLog.TicketId = scanLogApiModel.TicketId;
        scanLog.IsDeleted = scanLogApiModel.IsDeleted;
        scanLog.DeleteDate = scanLogApiModel.DeleteDate;
        scanLog.EntryStatusId = scanLogApiModel.EntryStatusId;
        return scanLog;
    }
}
