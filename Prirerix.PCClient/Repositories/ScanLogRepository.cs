/*
 * Queries and stages changes to ScanLog rows. It covers lookups by id or ticket, the logs flagged
 * for synchronization, per-event counts and timestamps, and a count of distinct scanned tickets.
 * Inserts and updates only mark entities in the shared context for a later save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class ScanLogRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), IScanLogRepository
{
    public IList<ScanLog> GetScanLogsByIds(IList<int> scanLogIds)
    {
        // Matches on ScanLogId rather than Id. An empty id list yields an empty list.
        return DbContext.ScanLogs.Where(sl => scanLogIds.Contains(sl.ScanLogId.Value)).ToList();
    }

    public void InsertScanLogs(IList<ScanLog> scanLogs)
    {
        DbContext.ScanLogs.AddRange(scanLogs);
    }

    public void UpdateScanLogs(IList<ScanLog> scanLogs)
    {
        foreach (var scanLog in scanLogs)
        {
            UpdateScanLog(scanLog);
        }
    }

    public int CountScannLogsOfEvent(int eventId)
    {
        return DbContext.ScanLogs.Where(sl => sl.EventId == eventId).Count();
    }

    public void InsertScanLog(ScanLog scanLog)
    {
        Insert(scanLog);
    }

    public void UpdateScanLog(ScanLog scanLog)
    {
        Update(scanLog);
    }

    public IList<ScanLog> GetScanLogsByTicketId(int ticketId)
    {
        // Logs flagged IsDeleted are left out.
        var scanLogList = DbContext.ScanLogs.Where(sl => sl.TicketId == ticketId && sl.IsDeleted == false).ToList();
        return scanLogList;
    }

    public IList<ScanLog> GetScanLogsToSynchronize()
    {
        return DbContext.ScanLogs.Where(lus => lus.HasToBeSynchronized == true)
            .ToList();
    }

    public int CountScannedTicketsByTicketTypeIds(List<int> ticketTypeIds)
    {
        // Counts distinct tickets rather than scans. Logs are kept only if they are not deleted,
        // have one of the four listed statuses and belong to a ticket that is not cancelled, and
        // they are then grouped by TicketId. For example, three valid scans of ticket 7 and one
        // used scan of ticket 9 give 2. A log with no TicketTypeId is treated as type 0.
        return DbContext.ScanLogs
                   .Where(sl => sl.IsDeleted == false &&
                                (sl.StatusId == (int)ScanStatusEnum.Valid || sl.StatusId == (int)ScanStatusEnum.Used || sl.StatusId == (int)ScanStatusEnum.NotPaid || sl.StatusId == (int)ScanStatusEnum.ErrorOrInvalid) &&
                                sl.Ticket.IsCancelled == false &&
                                ticketTypeIds.Contains(sl.TicketTypeId ?? 0))
                   .AsQueryable()
                   .GroupBy(sl => sl.TicketId)
                   .Count();
    }

    public DateTime? GetLastSynchronizedDateOfScanLogsByEvent(int eventId)
    {
        // The cast to DateTime? makes the result null when the event has no scan logs, instead of
        // DateTime's default value.
        return DbContext.ScanLogs.Where(sl => sl.EventId == eventId)
            .OrderByDescending(sl => sl.LastTimeSynchronized).Select(sl => (DateTime?)sl.LastTimeSynchronized).FirstOrDefault();
    }
}
