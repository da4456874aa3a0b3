/*
 * Keeps local scan-log rows, which record ticket check-ins, in step with the server reached
 * through _vellaTro. Check-ins and resets always write locally. When HasConnectionToApi is true
 * they also call the server at once; otherwise the rows are flagged HasToBeSynchronized and
 * SyncScanLogsToOnline pushes them later. SyncScanLogsOfEvent and GetScanLogsOfTicket pull server
 * rows down and match them to local rows by ScanLogId, leaving alone any local row that still has
 * unsent changes. The synchronous methods wait for their server calls by blocking on
 * Task.Run(...).Result or Wait().
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using Prirerix.Common.ApiModels.ScanLog;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class ScanLogBusinessLogic : IScanLogBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly IScanLogRepository _scanLogRepository;
        private readonly IEventRepository _eventRepository;
        private readonly ITicketTypeRepository _ticketTypeRepository;
        private readonly ITicketRepository _ticketRepository;
        /// <summary>
        /// Used only to log exceptions from saving synced rows in SyncScanLogsOfEvent, so one
        /// failing row does not end that loop.
        /// </summary>
        private App currentApp;

        public ScanLogBusinessLogic(VellaTro vellaTro, IScanLogRepository scanLogRepository, IEventRepository eventRepository, ITicketTypeRepository ticketTypeRepository, ITicketRepository ticketRepository)
        {
            _vellaTro = vellaTro;
            _scanLogRepository = scanLogRepository;
            _eventRepository = eventRepository;
            _ticketTypeRepository = ticketTypeRepository;
            _ticketRepository = ticketRepository;
            // Requires that the running WPF application object is an App, because the cast throws
            // for any other Application type.
            currentApp = (App)(System.Windows.Application.Current);
        }

        /// <summary>
        /// Asks the server for the count and returns 0 when offline. GetValueOrDefault also turns a
        /// null server answer into 0, so callers see 0 both for no scans and for no available
        /// count.
        /// </summary>
        public int CountLiveScanLogsOfEvent(int eventId)
        {
            if (!_vellaTro.HasConnectionToApi)
            {
                return 0;
            }
            return Task.Run(() => _vellaTro.CountScanLogs(eventId: eventId)).Result.GetValueOrDefault();
        }

        /// <summary>
        /// Reads only the local store and makes no server call, so it answers offline as well.
        /// </summary>
        public int CountScanLogsOfEvent(int eventId)
        {
            return _scanLogRepository.CountScannLogsOfEvent(eventId);
        }

        /// <summary>
        /// Pulls one page of the event's scan logs from the server and inserts or updates the
        /// matching local rows. Returns false when offline, when the page is null, or when
        /// minDateToCheck stops the loop early. Returns true only after every entry of the page has
        /// been walked, including entries that were skipped.
        /// </summary>
        public async Task<bool> SyncScanLogsOfEvent(int eventId, int page = 0, DateTime? minDateToCheck = null)
        {
            if (!_vellaTro.HasConnectionToApi)
            {
                return false;
            }
            ScanLogsApiModel scanLogsModel = await Task.Run(() => _vellaTro.GetScanLogsOfEvent(eventId, page));
            if (scanLogsModel == null)
            {
                return false;
            }
            // get related event ids
            List<int> scanLogIds = scanLogsModel.ScanLogs.Select(sl => sl.Id).ToList();
            // Local rows for the whole page are loaded once by server id, so each loop step below
            // finds its match in memory instead of running a query.
            IList<ScanLog> localScanLogs = _scanLogRepository.GetScanLogsByIds(scanLogIds);

            // Each kind of referenced id (event, ticket type, ticket) is checked against the local
            // database in one call. In the loop below, an entry is skipped if any of its set
            // references is missing locally, so no row is stored that points at an unknown parent.
            List<int>? eventIds = scanLogsModel.ScanLogs.Where(sl => sl.EventId.HasValue).Select(sl => sl.EventId.Value).Distinct().ToList();
            HashSet<int>? existingEventIds = _eventRepository.GetExistingEventsByIds(eventIds);
            List<int>? ticketTypeIds = scanLogsModel.ScanLogs.Where(sl => sl.TicketTypeId.HasValue).Select(sl => sl.TicketTypeId.Value).Distinct().ToList();
            HashSet<int>? existingTicketTypeIds = _ticketTypeRepository.GetExistingTicketTypesByIds(ticketTypeIds);
            List<int>? ticketIds = scanLogsModel.ScanLogs.Where(sl => sl.TicketId.HasValue).Select(sl => sl.TicketId.Value).Distinct().ToList();
            HashSet<int>? existingTicketIds = _ticketRepository.GetExistingTicketsByIds(ticketIds);

            foreach (ScanLogApiModel? scanLogApiModel in scanLogsModel.ScanLogs)
            {
                // A null reference lets the entry through; only a set id that is absent locally
                // causes a skip. Example: EventId null, TicketTypeId 7 known, TicketId 12 unknown
                // means the entry is skipped at the ticket check.
                if (scanLogApiModel.EventId.HasValue)
                {
                    if (!existingEventIds.Contains(scanLogApiModel.EventId.Value))
                    {
                        continue;
                    }
                }
                if (scanLogApiModel.TicketTypeId.HasValue)
                {
                    if (!existingTicketTypeIds.Contains(scanLogApiModel.TicketTypeId.Value))
                    {
                        continue;
                    }
                }
                if (scanLogApiModel.TicketId.HasValue)
                {
                    if (!existingTicketIds.Contains(scanLogApiModel.TicketId.Value))
                    {
                        continue;
                    }
                }

                if (minDateToCheck.HasValue)
                {
                    // scanlogs are sorted desc. if we reach a point where the scanLogs are older than the min date to check, we dont have to continue to sync older scanlogs
                    if (scanLogApiModel.TimeStamp < minDateToCheck)
                    {
                        // Rows saved earlier in this page stay stored, because each insert or
                        // update commits on its own.
                        return false;
                    }
                }

                // Matched on the server id held in ScanLogId, not on the local key Id.
                ScanLog? existingScanLog = localScanLogs.FirstOrDefault(sl => sl.ScanLogId == scanLogApiModel.Id);
                if (existingScanLog != null)
                {
                    // only update, if it has not been updated offline

                    if (!existingScanLog.HasToBeSynchronized)
                    {
                        existingScanLog.MapScanLogApiModel(scanLogApiModel);
                        // Committing per row means a failure is logged and touches only this row,
                        // and the loop goes on with the next entry.
                        try
                        {
                            _scanLogRepository.UpdateScanLog(existingScanLog);
                            _scanLogRepository.Commit();
                        }
                        catch (Exception ex)
                        {
                            currentApp.LogUnhandledException(ex, $"ScanLog sync: Update scanLog(ScanLogId:{scanLogApiModel.Id}");
                        }
                    }
                }
                else
                {
                    // An entry with no local match becomes a new row; an insert failure is logged
                    // the same way and the sync continues.
                    ScanLog newScanLog = new ScanLog();
                    newScanLog.MapScanLogApiModel(scanLogApiModel);
                    try
                    {
                        _scanLogRepository.InsertScanLog(newScanLog);
                        _scanLogRepository.Commit();
                    }
                    catch (Exception ex)
                    {
                        currentApp.LogUnhandledException(ex, $"ScanLog sync: Insert scanLog(ScanLogId:{scanLogApiModel.Id}");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Soft-deleting all of the ticket's scan logs is what resets its check-in; no new row is
        /// written.
        /// </summary>
        public void ResetTicketCheckInStatus(int ticketId)
        {
            DeleteScanLogsOfTicket(ticketId);
        }

        /// <summary>
        /// Soft-deletes earlier scans of the ticket before writing one fresh Valid scan, so
        /// repeated check-ins do not pile up active rows for it.
        /// </summary>
        public void CheckIn(Ticket ticket, int organizerId)
        {
            DeleteScanLogsOfTicket(ticket.Id);

            ScanLog scanLog = new ScanLog()
            {
                TimeStamp = DateTime.Now,
                TicketUniqueKey = (!string.IsNullOrEmpty(ticket.DbCode) ? ticket.DbCode : ticket.UniqueKey), // sending dbcode, if an dbCode is existing. otherwise sendung uniquey key. Reason: backward compability with desktoplcient, which does not create db key.
                StatusId = (int)ScanStatusEnum.Valid,
                EventId = ticket.TicketType?.EventId,
                TicketTypeId = ticket.TicketTypeId,
                TicketId = ticket.Id,
                OrganizerId = organizerId,
                IsDeleted = false
            };
            // When online, the row is created on the server right away and stored with the
            // returned ScanLogId and HasToBeSynchronized false. When offline, it is stored with no
            // ScanLogId and flagged. SyncScanLogsToOnline then creates it because its ScanLogId is
            // not > 0.
            if (_vellaTro.HasConnectionToApi)
            {
                scanLog.HasToBeSynchronized = false;
                scanLog.LastTimeSynchronized = new DateTime(2020, 1, 1);

                ScanTicketRequestApiModel scanTicketRequestApiModel = new ScanTicketRequestApiModel();
                scanTicketRequestApiModel.MapScanLog(scanLog);
                // Blocks until the server answers. If the call throws, the insert below is never
                // reached, so nothing is stored locally.
                var scanTicketResponse = Task.Run(() => _vellaTro.CreateScanLog(scanTicketRequestApiModel)).Result;
                scanLog.ScanLogId = scanTicketResponse.ScanLogId;
            }
            else
            {
                scanLog.HasToBeSynchronized = true;
            }
            // Insert and commit run after either branch, so a completed check-in is always
            // recorded locally.
            _scanLogRepository.InsertScanLog(scanLog);
            _scanLogRepository.Commit();
        }

        /// <summary>
        /// Follows the same flow as CheckIn for a LocalTicket, but the caller supplies the event id
        /// and earlier scans of the ticket are not deleted first.
        /// </summary>
        public void CheckInLocalTicket(LocalTicket ticket, int eventId, int organizerId)
        {
            ScanLog scanLog = new ScanLog()
            {
                TimeStamp = DateTime.Now,
                TicketUniqueKey = (!string.IsNullOrEmpty(ticket.DbCode) ? ticket.DbCode : ticket.UniqueKey), // sending dbcode, if an dbCode is existing. otherwise sendung uniquey key. Reason: backward compability with desktoplcient, which does not create db key.
                StatusId = (int)ScanStatusEnum.Valid,
                EventId = eventId,
                TicketTypeId = ticket.TicketTypeId,
                TicketId = ticket.TicketId,
                IsDeleted = false,
                OrganizerId = organizerId
            };
            if (_vellaTro.HasConnectionToApi)
            {
                scanLog.HasToBeSynchronized = false;
                scanLog.LastTimeSynchronized = new DateTime(2020, 1, 1);

                ScanTicketRequestApiModel scanTicketRequestApiModel = new ScanTicketRequestApiModel();
                scanTicketRequestApiModel.MapScanLog(scanLog);
                var scanTicketResponse = Task.Run(() => _vellaTro.CreateScanLog(scanTicketRequestApiModel)).Result;
                scanLog.ScanLogId = scanTicketResponse.ScanLogId;
            }
            else
            {
                scanLog.HasToBeSynchronized = true;
            }
            _scanLogRepository.InsertScanLog(scanLog);
            _scanLogRepository.Commit();
        }

        /// <summary>
        /// Soft-deletes every local scan log of the ticket by setting IsDeleted and DeleteDate.
        /// When online, the server deletes them at once and each row gets the current
        /// LastTimeSynchronized. When offline, rows not yet deleted are flagged so that
        /// SyncScanLogsToOnline sends the delete later.
        /// </summary>
        private void DeleteScanLogsOfTicket(int ticketId)
        {
            IList<ScanLog> scanLogs = _scanLogRepository.GetScanLogsByTicketId(ticketId);
            if (_vellaTro.HasConnectionToApi)
            {
                Task.Run(() => _vellaTro.DeleteScanLogsOfTicket(ticketId)).Wait();
                foreach (ScanLog scanLog in scanLogs)
                {
                    scanLog.LastTimeSynchronized = DateTime.Now;
                }
            }
            else
            {
                foreach (ScanLog scanLog in scanLogs)
                {
                    // This check must run before the loop below sets IsDeleted; otherwise every
                    // row would look already deleted and none would be flagged.
                    if (!scanLog.IsDeleted)
                    {
                        scanLog.HasToBeSynchronized = true;
                    }
                }
            }

            foreach (ScanLog scanLog in scanLogs)
            {
                scanLog.IsDeleted = true;
                scanLog.DeleteDate = DateTime.Now;
            }
            _scanLogRepository.UpdateScanLogs(scanLogs);
            _scanLogRepository.Commit();
        }

        /// <summary>
        /// Refreshes the ticket's local scan logs from the server when online, then returns the
        /// local rows, so offline callers still get the last stored state.
        /// </summary>
        public IList<ScanLog> GetScanLogsOfTicket(int ticketId)
        {
            if (_vellaTro.HasConnectionToApi)
            {
                ScanLogsApiModel scanLogsApiModel = Task.Run(() => _vellaTro.GetScanLogsOfTicket(ticketId)).Result;
                if (scanLogsApiModel != null)
                {
                    List<int>? scanLogIds = scanLogsApiModel.ScanLogs.Select(sl => sl.Id).ToList();
                    IList<ScanLog> scanLogs = _scanLogRepository.GetScanLogsByIds(scanLogIds);
                    foreach (ScanLogApiModel? scanLogApiModel in scanLogsApiModel.ScanLogs)
                    {
                        // A fresh entity is built from the server model instead of changing the
                        // tracked local row.
                        ScanLog scanLog = new ScanLog().MapScanLogApiModel(scanLogApiModel);
                        ScanLog? existingScanLog = scanLogs?.FirstOrDefault(sl => sl.ScanLogId == scanLogApiModel.Id);
                        if (existingScanLog != null && existingScanLog.HasToBeSynchronized)
                        {
                            // keep rows with unsent local changes as they are
                            continue;
                        }
                        if (existingScanLog != null)
                        {
                            // A new entity gets the existing local Id, so the update replaces the
                            // stored row.
                            scanLog.Id = existingScanLog.Id;
                            _scanLogRepository.UpdateScanLog(scanLog);
                        }
                        else
                        {
                            _scanLogRepository.InsertScanLog(scanLog);
                        }
                    }
                    // A single commit saves all inserts and updates for this ticket.
                    _scanLogRepository.Commit();
                }
            }
            // The read runs after the commit, so it includes rows just written. When offline or
            // when the server returns null, the local rows come back unchanged.
            return _scanLogRepository.GetScanLogsByTicketId(ticketId);
        }

        /// <summary>
        /// Pushes pending local rows to the server. A row with a server id that is marked deleted
        /// is deleted there. A row without a server id is created there and takes the returned id.
        /// A row with a server id that is not deleted stays pending. Each handled row has
        /// HasToBeSynchronized cleared and is collected for saving.
        /// </summary>
        public async Task SyncScanLogsToOnline()
        {
            if (!_vellaTro.HasConnectionToApi)
            {
                return;
            }
            IList<ScanLog> scanLogsToSycnronize = _scanLogRepository.GetScanLogsToSynchronize();
            if (scanLogsToSycnronize == null || scanLogsToSycnronize.Count <= 0)
            {
                return;
            }

            List<ScanLog> scanLogsToUpdate = new List<ScanLog>();
            // An exception from the server stops the loop; rows handled before it are still saved
            // locally, and the remaining rows stay pending and are sent again on the next run.
            try
            {
                foreach (ScanLog localScanLog in scanLogsToSycnronize)
                {
                    // ScanLogId is nullable; null and 0 are both not > 0, so those rows take the
                    // create branch.
                    if (localScanLog.ScanLogId > 0)
                    {
                        // scanlog is already existing on api, just remove it
                        if (localScanLog.IsDeleted)
                        {
                            await _vellaTro.DeleteScanLog(localScanLog.ScanLogId.Value);
                            localScanLog.HasToBeSynchronized = false;
                            scanLogsToUpdate.Add(localScanLog);
                        }
                    }
                    else
                    {
                        ScanTicketRequestApiModel apiModel = new ScanTicketRequestApiModel();
                        apiModel.MapScanLog(localScanLog);
                        ScanTicketResponseApiModel response = await _vellaTro.CreateScanLog(apiModel);
                        localScanLog.ScanLogId = response.ScanLogId;
                        localScanLog.HasToBeSynchronized = false;
                        scanLogsToUpdate.Add(localScanLog);
                    }
                }
            }
            finally
            {
                // Runs even when a server call has thrown, so rows the server already accepted are
                // stored as synced; the exception still reaches the caller afterwards.
                if (scanLogsToUpdate.Any())
                {
                    _scanLogRepository.UpdateScanLogs(scanLogsToUpdate);
                    _scanLogRepository.Commit();
                }
            }
        }

        public int CountScannedTicketsByTicketTypeIds(List<int> ticketTypeIds)
        {
            return _scanLogRepository.CountScannedTicketsByTicketTypeIds(ticketTypeIds);
        }

        public DateTime? GetLastSynchronizedDateOfScanLogsByEvent(int eventId)
        {
            return _scanLogRepository.GetLastSynchronizedDateOfScanLogsByEvent(eventId);
        }
    }
}
