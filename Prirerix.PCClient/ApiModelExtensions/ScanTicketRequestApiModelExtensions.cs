/*
 * Fills a scan-ticket request from a stored scan log entry.
 */
namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class ScanTicketRequestApiModelExtensions
    {
        public static void MapScanLog(this Common.ApiModels.ScanLog.ScanTicketRequestApiModel scanTicketRequestApiModel, Models.ScanLog scanLog)
        {
            scanTicketRequestApiModel.UniqueKey = scanLog.TicketUniqueKey;
            // EventId must have a value; Value on an empty nullable throws
            // InvalidOperationException.
            scanTicketRequestApiModel.EventId = scanLog.EventId.Value;
            scanTicketRequestApiModel.TicketTypeId = scanLog.TicketTypeId;
            scanTicketRequestApiModel.OrganizerId = scanLog.OrganizerId;
            scanTicketRequestApiModel.TimeStamp = scanLog.TimeStamp;
            // Inverted: a deleted log entry sends MarkScannedTicket false, any other sends true.
            scanTicketRequestApiModel.MarkScannedTicket = !scanLog.IsDeleted;
        }
    }
}
