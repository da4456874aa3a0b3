/*
 * Pulls the ticket types of an event from the remote service and merges them into the local store,
 * then does the same for each ticket type's infos; it also reads ticket types back for callers.
 * Existing rows are loaded once into a dictionary keyed by id. That dictionary is kept current
 * during the loop, so later items see rows inserted by earlier ones. Ticket types are saved and
 * committed one at a time, while the infos of one ticket type go into a single commit. Nothing is
 * deleted: local rows missing from the service response stay as they are.
 */
using Prirerix.Common.ApiModels.TicketType;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TicketTypeBusinessLogic : ITicketTypeBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ITicketTypeRepository _ticketTypeRepository;
        private readonly ITicketTypeInfoRepository _ticketTypeInfoRepository;

        public TicketTypeBusinessLogic(VellaTro vellaTro, ITicketTypeRepository ticketTypeRepository, ITicketTypeInfoRepository ticketTypeInfoRepository)
        {
            _vellaTro = vellaTro;
            _ticketTypeRepository = ticketTypeRepository;
            _ticketTypeInfoRepository = ticketTypeInfoRepository;
        }

        /// <summary>
        /// Returns without changes when there is no connection, when the service gives null, or
        /// when the list is empty. Each ticket type is committed before the next is handled, so a
        /// failure partway leaves the earlier ones stored.
        /// </summary>
        public async Task SyncTicketTypesOfEvent(int eventId)
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            TicketTypesApiModel ticketTypesInService = await _vellaTro.GetTicketTypesOfEvent(eventId);
            if (ticketTypesInService == null)
                return;
            if (ticketTypesInService.TicketTypes.Count <= 0)
                return;

            List<int> ticketTypeIds = ticketTypesInService.TicketTypes.Select(tt => tt.Id).ToList();
            IDictionary<int, Models.TicketType> ticketTypes = _ticketTypeRepository.GetTicketTypesByIds(ticketTypeIds);

            foreach (TicketTypeApiModel ticketTypeApiModel in ticketTypesInService.TicketTypes)
            {
                // Checked against the dictionary rather than the database, so an id added as a
                // placeholder or insert earlier in this loop counts as existing and is updated
                // instead of inserted twice.
                bool ticketTypeExist = ticketTypes.ContainsKey(ticketTypeApiModel.Id);

                Models.TicketType ticketType = ticketTypeExist ? ticketTypes[ticketTypeApiModel.Id] : new Models.TicketType();
                ticketType.MapTicketTypeDetailApiModel(ticketTypeApiModel);

                // A referenced ticket type not known locally gets a placeholder holding only Id
                // and EventId, inserted and committed before the referencing row is saved.
                // Example: the service returns A booking with B, then B; A's turn inserts
                // placeholder B, and B's turn finds B in the dictionary and fills it in with an
                // update.
                if (ticketType.BookWithTicketTypeId.HasValue)
                {
                    if (!ticketTypes.ContainsKey(ticketType.BookWithTicketTypeId.Value))
                    {
                        var ticketTypeToBookWith = new Models.TicketType()
                        {
                            Id = ticketType.BookWithTicketTypeId.Value,
                            EventId = ticketType.EventId,
                        };
                        ticketTypes.Add(ticketType.BookWithTicketTypeId.Value, ticketTypeToBookWith);

                        _ticketTypeRepository.Insert(ticketTypeToBookWith);
                        _ticketTypeRepository.Commit();
                    }
                }

                // Local clock time is stamped, and the flag marks the row as up to date with the
                // service.
                ticketType.LastTimeSynchronized = DateTime.Now;
                ticketType.HasToBeSynchronized = false;

                if (ticketTypeExist)
                    _ticketTypeRepository.Update(ticketType);
                else
                    _ticketTypeRepository.Insert(ticketType);

                _ticketTypeRepository.Commit();

                // Registering a newly inserted row lets a later ticket type that books with it
                // skip creating a placeholder.
                if (!ticketTypes.ContainsKey(ticketType.Id))
                    ticketTypes.Add(ticketType.Id, ticketType);

                // Infos are synced per ticket type, awaited in order, after that ticket type is
                // committed.
                await SyncTicketTypeInfosOfTicketType(ticketTypeApiModel.Id);
            }
        }

        /// <summary>
        /// Does not check the connection itself, unlike the event-level sync. Returns on a null or
        /// empty response; otherwise existing infos are updated and new ones inserted in two
        /// batches under one commit.
        /// </summary>
        public async Task SyncTicketTypeInfosOfTicketType(int ticketTypeId)
        {
            Prirerix.Common.ApiModels.TicketTypeInfo.TicketTypeInfosApiModel ticketTypeInfosInService = await _vellaTro.GetTicketTypeInfosByTicketTypeId(ticketTypeId);
            if (ticketTypeInfosInService == null)
                return;
            if (!ticketTypeInfosInService.TicketTypeInfos.Any())
                return;

            List<int> ticketTypeInfoIds = ticketTypeInfosInService.TicketTypeInfos.Select(tti => tti.Id).ToList();
            IDictionary<int, Models.TicketTypeInfo> ticketTypeInfos = _ticketTypeInfoRepository.GetTicketTypeInfosByIds(ticketTypeInfoIds);

            var ticketTypeInfosToInsert = new List<Models.TicketTypeInfo>();
            var ticketTypeInfosToUpdate = new List<Models.TicketTypeInfo>();

            foreach (Prirerix.Common.ApiModels.TicketTypeInfo.TicketTypeInfoApiModel ticketTypeInfoApiModel in ticketTypeInfosInService.TicketTypeInfos)
            {
                bool ticketTypeInfoExist = ticketTypeInfos.ContainsKey(ticketTypeInfoApiModel.Id);

                Models.TicketTypeInfo ticketTypeInfo = ticketTypeInfoExist ? ticketTypeInfos[ticketTypeInfoApiModel.Id] : new Models.TicketTypeInfo();
                ticketTypeInfo.MapTicketTypeInfoApiModel(ticketTypeInfoApiModel);
                
                ticketTypeInfo.LastTimeSynchronized = DateTime.Now;
                ticketTypeInfo.HasToBeSynchronized = false;

                if (ticketTypeInfoExist)
                    ticketTypeInfosToUpdate.Add(ticketTypeInfo);
                else
                    ticketTypeInfosToInsert.Add(ticketTypeInfo);
            }

            if (ticketTypeInfosToInsert.Any())
                _ticketTypeInfoRepository.InsertTicketTypeInfos(ticketTypeInfosToInsert);
            if (ticketTypeInfosToUpdate.Any())
                _ticketTypeInfoRepository.UpdateTicketTypeInfos(ticketTypeInfosToUpdate);

            _ticketTypeInfoRepository.Commit();
        }

        public IList<int> GetTicketTypeIdsOfEvent(IList<int> eventIds)
        {
            return _ticketTypeRepository.GetTicketTypeIdsOfEvent(eventIds);
        }

        public IDictionary<int, Models.TicketType> GetTicketTypesOfEvent(IList<int> eventIds, bool includeTicketTypesInfos = false)
        {
            return _ticketTypeRepository.GetTicketTypesOfEvent(eventIds, includeTicketTypesInfos);
        }

        public IDictionary<int, Models.TicketType> GetTicketTypesByIds(IList<int> ticketTypeIds, bool includeTicketTypesInfos = false)
        {
            return _ticketTypeRepository.GetTicketTypesByIds(ticketTypeIds, includeTicketTypesInfos);
        }
    }
}
