/*
 * Keeps local ticket records in step with the API while allowing work to continue offline. Address
 * changes are sent through _vellaTro when it reports a connection and the ticket has a TicketId.
 * Otherwise address changes, like check-ins and check-in resets, are only stored locally with
 * HasToBeSynchronized set, so a later sync can send them. Every write method ends with Commit on
 * the local ticket repository. The query methods pass their arguments straight to that repository,
 * except that event ids are first turned into ticket type ids.
 */
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class LocalTicketBusinessLogic : ILocalTicketBusinessLogic
    {
        private readonly Common.VellaTro.VellaTro _vellaTro;

        private readonly ILocalTicketRepository _localTicketRepository;
        private readonly ITicketTypeRepository _ticketTypeRepository;

        public LocalTicketBusinessLogic(ILocalTicketRepository localTicketRepository, ITicketTypeRepository ticketTypeRepository, Common.VellaTro.VellaTro vellaTro)
        {
            _localTicketRepository = localTicketRepository;
            _ticketTypeRepository = ticketTypeRepository;
            _vellaTro = vellaTro;
        }

        public async Task UpdateTicketAddress(LocalTicket ticket)
        {
            // Both conditions are needed: without a connection nothing can be sent, and without a
            // TicketId there is no id to address the API call with, so in either case the change
            // is only flagged for a later sync.
            if (_vellaTro.HasConnectionToApi && ticket.TicketId.HasValue)
            {
                var request = new TicketAddressApiModel();
                request.MapTicket(ticket);
                await _vellaTro.UpdateTicketAddress(ticket.TicketId.Value, request);
            }
            else ticket.HasToBeSynchronized = true;

            // The local record is saved in both branches, so the new address is kept locally even
            // after a successful API update; if the awaited API call throws, these lines are not
            // reached.
            _localTicketRepository.UpdateLocalTicket(ticket);
            _localTicketRepository.Commit();
        }

        public void DeleteLocalTicket(LocalTicket localTicket)
        {
            _localTicketRepository.DeleteLocalTicket(localTicket);
            _localTicketRepository.Commit();
        }

        public int CountNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            return _localTicketRepository.CountNotSynchronizedLocalTicketsByTicketTypeIds(ticketTypeIds, filter, stationId, fromDate, toDate);
        }

        public IList<LocalTicket> GetNotSynchronizedLocalTicketsByEventIds(IList<int> eventIds)
        {
            // Event ids are first translated into ticket type ids, because the
            // unsynchronized-ticket query is keyed by ticket type.
            var ticketTypeIdsOfEvent = _ticketTypeRepository.GetTicketTypeIdsOfEvent(eventIds);
            // Null is passed for filter, station and both dates, false for both include flags, and
            // take and skip keep their defaults of int.MaxValue and 0, so no paging limits the
            // result.
            return _localTicketRepository.GetNotSynchronizedLocalTicketsByTicketTypeIds(ticketTypeIdsOfEvent, null, null, null, null, false, false);
        }

        public IList<LocalTicket> GetNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null,
            DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeLocalOrder = false, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            return _localTicketRepository.GetNotSynchronizedLocalTicketsByTicketTypeIds(ticketTypeIds, filter, stationId, fromDate, toDate, includeTicketTypeInfos, includeLocalOrder, numberToTake, numberToSkip);
        }

        public LocalTicket GetLocalTicket(int id, bool includeLocalOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false)
        {
            return _localTicketRepository.GetLocalTicket(id, includeLocalOrder, includeTicketType, includeTicketTypeInfos);
        }

        /// <summary>
        /// Marks a ticket and each of its child tickets as scanned and pending upload, then saves
        /// them all under a single Commit, so an offline check-in reaches the API on a later sync.
        /// </summary>
        public void CheckInLocalTicketOffline(LocalTicket localTicket)
        {
            localTicket.IsScanned = true;
            localTicket.HasToBeSynchronized = true;

            // The null-conditional makes a null ChildrenTickets compare as false, so tickets
            // without children skip the loop instead of throwing.
            if (localTicket.ChildrenTickets?.Count > 0)
            {
                foreach (var childrenTicket in localTicket.ChildrenTickets)
                {
                    childrenTicket.IsScanned = true;
                    childrenTicket.HasToBeSynchronized = true;
                    _localTicketRepository.UpdateLocalTicket(childrenTicket);
                }
            }
            _localTicketRepository.UpdateLocalTicket(localTicket);
            _localTicketRepository.Commit();
        }

        /// <summary>
        /// Undoing a check-in is itself a change to upload, so HasToBeSynchronized is set to true
        /// rather than false; unlike check-in, child tickets are left untouched.
        /// </summary>
        public void ResetLocalTicketCheckInStatusOffline(LocalTicket localTicket)
        {
            localTicket.IsScanned = false;
            localTicket.HasToBeSynchronized = true;
            _localTicketRepository.UpdateLocalTicket(localTicket);
            _localTicketRepository.Commit();
        }

        public void UpdateLocalTicket(LocalTicket localTicket)
        {
            _localTicketRepository.UpdateLocalTicket(localTicket);
            _localTicketRepository.Commit();
        }

        public int CountScannedLocalTicketsByTicketTypeIds(List<int> ticketTypeIds)
        {
            return _localTicketRepository.CountScannedLocalTicketsByTicketTypeIds(ticketTypeIds);
        }
    }
}
