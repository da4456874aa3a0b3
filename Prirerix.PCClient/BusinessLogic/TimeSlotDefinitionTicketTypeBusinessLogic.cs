/*
 * Lists the links between time slot definitions and ticket types, and replaces an event's links
 * with those returned by the service. Syncing deletes the event's links, then inserts new ones
 * only for definitions already stored locally. Definitions therefore have to be in the local store
 * before this runs for their links to survive.
 */
using Prirerix.Common.ApiModels.TimeSlotDefinitionTicketType;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TimeSlotDefinitionTicketTypeBusinessLogic : ITimeSlotDefinitionTicketTypeBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ITimeSlotDefinitionTicketTypeRepository _timeSlotDefinitionTicketTypeRepository;
        private readonly ITimeSlotDefinitionRepository _timeSlotDefinitionRepository;

        public TimeSlotDefinitionTicketTypeBusinessLogic(VellaTro vellaTro, 
            ITimeSlotDefinitionTicketTypeRepository timeSlotDefinitionTicketTypeRepository, 
            ITimeSlotDefinitionRepository timeSlotDefinitionRepository)
        {
            _vellaTro = vellaTro;
            _timeSlotDefinitionTicketTypeRepository = timeSlotDefinitionTicketTypeRepository;
            _timeSlotDefinitionRepository = timeSlotDefinitionRepository;
        }

        /// <summary>
        /// Both filters are optional and passed through as given, null included, together with the
        /// include flag.
        /// </summary>
        public IList<TimeSlotDefinitionTicketType> GetTimeSlotDefinitionTicketTypes(int? eventId = null, int? timeSlotDefinitionId = null, bool includeTimeSlotDefinition = false)
        {
            return _timeSlotDefinitionTicketTypeRepository.GetTimeSlotDefinitionTicketTypes(eventId, timeSlotDefinitionId, includeTimeSlotDefinition);
        }

        public async Task SyncTimeSlotDefinitionTicketTypesOfEvent(int eventId)
        {
            // A non-positive event id, such as 0, returns before any service call or delete, as
            // does having no connection.
            if (!_vellaTro.HasConnectionToApi 
                || eventId <= 0)
                return;

            // A null result returns before the delete, so the current links are kept.
            var timeSlotDefinitionTicketTypeApiModel = await Task.Run(() => _vellaTro.GetTimeSlotDefinitionTicketTypessOfEvent(eventId));
            if (timeSlotDefinitionTicketTypeApiModel == null)
                return;

            // Deletion is committed once the service returns a list, so an empty response leaves
            // the event with none.
            _timeSlotDefinitionTicketTypeRepository.DeleteTimeSlotDefinitionTicketTypesByEventId(eventId);
            _timeSlotDefinitionTicketTypeRepository.Commit();

            if (timeSlotDefinitionTicketTypeApiModel.Count == 0)
                return;

            // Ids of the definitions the links refer to, used to fetch the matching local
            // definitions in one call.
            List<int>? timeSlotIds = timeSlotDefinitionTicketTypeApiModel.Select(tsdtt => tsdtt.TimeSlotDefinitionId)?.ToList();
            IDictionary<int, TimeSlotDefinition> localTimeSlotDefinitions = null;
            if (timeSlotIds != null && timeSlotIds.Count > 0)
            {
                localTimeSlotDefinitions = _timeSlotDefinitionRepository.GetTimeSlotDefinitionsByTimeSlotIds(timeSlotIds);
            }

            var timeSlotDefinitionTicketTypes = new List<TimeSlotDefinitionTicketType>();
            foreach (TimeSlotDefinitionTicketTypeApiModel timeSlotDefinitionTicketTypeModel in timeSlotDefinitionTicketTypeApiModel)
            {
                //We only add ticket types when the time slot definition has come from the API. This is because we cannot add a ticket type without a time slot definition (limitation of DB).
                if (localTimeSlotDefinitions != null 
                    && localTimeSlotDefinitions.ContainsKey(timeSlotDefinitionTicketTypeModel.TimeSlotDefinitionId))
                {
                    // Every kept link is a new entity, since the old rows are gone. Example: links
                    // for definitions 3 and 9, with only 3 stored locally, produce one row for 3,
                    // and the link for 9 is dropped.
                    var timeSlotDefinitionTicketType = new TimeSlotDefinitionTicketType();
                    timeSlotDefinitionTicketType.MapTimeSlotDefinitionTicketTypeApiModel(timeSlotDefinitionTicketTypeModel);

                    timeSlotDefinitionTicketTypes.Add(timeSlotDefinitionTicketType);
                }
            }

            // The insert and its commit are skipped when nothing matched, leaving the event with
            // no links.
            if (timeSlotDefinitionTicketTypes.Count > 0)
            {
                _timeSlotDefinitionTicketTypeRepository.InsertTimeSlotDefinitionTicketTypes(timeSlotDefinitionTicketTypes);
                _timeSlotDefinitionTicketTypeRepository.Commit();
            }
        }
    }
}
