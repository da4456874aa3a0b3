/*
 * Declares storage for ticket scan logs. Logs are read by id list, by ticket, or as those still to
 * synchronize, and are inserted and updated singly or in bulk. It also gives scan counts per event
 * and per ticket type, and a nullable last synchronized date for an event's logs.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IScanLogRepository : IPcClientRepository
    {
        IList<ScanLog> GetScanLogsByIds(IList<int> scanLogIds);
        void InsertScanLogs(IList<ScanLog> scanLogs);
        void UpdateScanLogs(IList<ScanLog> scanLogs);
        void InsertScanLog(ScanLog scanLog);
        void UpdateScanLog(ScanLog scanLog);
        IList<ScanLog> GetScanLogsByTicketId(int ticketId);
        IList<ScanLog> GetScanLogsToSynchronize();
        int CountScannedTicketsByTicketTypeIds(List<int> ticketTypeIds);
        int CountScannLogsOfEvent(int eventId);
        DateTime? GetLastSynchronizedDateOfScanLogsByEvent(int eventId);
    }
}
