/*
 * Syncs the time slot definitions of an event from the service and rebuilds the links between the
 * event and those definitions. Definitions are merged by id: updated when already stored and
 * inserted otherwise. Each gets a parallel flag read from the schedule of the first definition.
 * Definitions are committed before the event links are inserted, so every inserted link names a
 * stored definition.
 */
using Prirerix.Common.ApiModels.TimeSlotSchedule;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TimeSlotDefinitionBusinessLogic : ITimeSlotDefinitionBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ITimeSlotDefinitionRepository _timeSlotDefinitionRepository;
        private readonly ITimeSlotDefinitionEventRepository _timeSlotDefinitionEventRepository;

        public TimeSlotDefinitionBusinessLogic(
            VellaTro vellaTro, 
            ITimeSlotDefinitionRepository timeSlotDefinitionRepository,
            ITimeSlotDefinitionEventRepository timeSlotDefinitionEventRepository,
            ITimeSlotDefinitionTicketTypeRepository timeSlotDefinitionTicketTypeRepository)
        {
            _vellaTro = vellaTro;
            _timeSlotDefinitionRepository = timeSlotDefinitionRepository;
            _timeSlotDefinitionEventRepository = timeSlotDefinitionEventRepository;
        }

        /// <summary>
        /// Event links are deleted and committed before the response is checked, so a null or empty
        /// response leaves the event with no linked definitions. Definitions absent from the
        /// response stay in the table; only their links to this event are removed.
        /// </summary>
        public async Task SyncTimeSlotDefinitionsOfEvent(int eventId)
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            var timeSlotDefinitionApiModelList = await Task.Run(() => _vellaTro.GetTimeSlotDefinitionsOfEvent(eventId));

            _timeSlotDefinitionEventRepository.DeleteTimeSlotDefinitionEvents(eventId);
            _timeSlotDefinitionEventRepository.Commit();

            if (timeSlotDefinitionApiModelList == null || timeSlotDefinitionApiModelList?.Count == 0)
                return;           

            // Only the first definition's schedule is fetched, and its ParallelTimeSlot value
            // applies to every definition in the list; when the schedule comes back null the flag
            // stays false.
            int timeSlotScheduleId = timeSlotDefinitionApiModelList.Select(tt => tt.TimeSlotScheduleId).FirstOrDefault();
            bool parallelTimeSlot = false;
            var tiemSlotScheduleApiModel = await Task.Run(() => _vellaTro.GetTimeSlotSchedule(timeSlotScheduleId));
            if (tiemSlotScheduleApiModel != null)
            {
                parallelTimeSlot = tiemSlotScheduleApiModel.ParallelTimeSlot;
            }

            List<int> timeSlotIds = timeSlotDefinitionApiModelList.Select(tt => tt.Id).ToList();
            // Existing definitions are loaded in one call, keyed by id, and reused so that mapping
            // updates them in place.
            IDictionary<int, TimeSlotDefinition> localTimeSlotDefinitions = _timeSlotDefinitionRepository.GetTimeSlotDefinitionsByTimeSlotIds(timeSlotIds);

            var timeSlotDefinitionsToInsert = new List<TimeSlotDefinition>();
            var timeSlotDefinitionsToUpdate = new List<TimeSlotDefinition>();
            var timeSlotDefinitionEventsToInsert = new List<TimeSlotDefinitionEvent>();

            foreach (TimeSlotDefinitionApiModel timeSlotDefinitionApiModel in timeSlotDefinitionApiModelList)
            {
                bool timeSlotDefinitionExist = localTimeSlotDefinitions.ContainsKey(timeSlotDefinitionApiModel.Id);

                TimeSlotDefinition timeSlotDefinition = timeSlotDefinitionExist ? localTimeSlotDefinitions[timeSlotDefinitionApiModel.Id] : new TimeSlotDefinition();
                timeSlotDefinition.MapTimeSlotDefinitionApiModel(timeSlotDefinitionApiModel, parallelTimeSlot);

                // Local clock time is stamped, and the flag marks the definition as matching the
                // service.
                timeSlotDefinition.LastTimeSynchronized = DateTime.Now;
                timeSlotDefinition.HasToBeSynchronized = false;

                if (timeSlotDefinitionExist)
                    timeSlotDefinitionsToUpdate.Add(timeSlotDefinition);
                else
                    timeSlotDefinitionsToInsert.Add(timeSlotDefinition);

                //We might be able to optimize this in the future by doing a bulkinsert/bulkdelete
                timeSlotDefinitionEventsToInsert.Add(new TimeSlotDefinitionEvent
                {
                    EventId = eventId,
                    TimeSlotDefinitionId = timeSlotDefinition.Id
                });

                // Adding the new definition to the dictionary makes a repeated id later in the
                // list count as existing, so it is not queued for a second insert.
                if (!localTimeSlotDefinitions.ContainsKey(timeSlotDefinition.Id))
                    localTimeSlotDefinitions.Add(timeSlotDefinition.Id, timeSlotDefinition);
            }

            // Inserts and updates share one commit; the link insert follows in a separate commit.
            if (timeSlotDefinitionsToInsert.Count > 0)
                _timeSlotDefinitionRepository.InsertTimeSlotDefinitions(timeSlotDefinitionsToInsert);
            if (timeSlotDefinitionsToUpdate?.Count > 0)
                _timeSlotDefinitionRepository.UpdateTimeSlotDefinitions(timeSlotDefinitionsToUpdate);

            _timeSlotDefinitionRepository.Commit();

            if (timeSlotDefinitionEventsToInsert.Count > 0)
            {
                _timeSlotDefinitionEventRepository.InsertTimeSlotDefinitionEvents(timeSlotDefinitionEventsToInsert);
                _timeSlotDefinitionEventRepository.Commit();
            }

            
        }
    }
}
