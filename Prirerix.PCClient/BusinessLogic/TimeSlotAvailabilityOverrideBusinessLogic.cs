/*
 * Replaces the availability overrides of an event with the ones the service returns, and reads a
 * single override back. Syncing deletes all local overrides of the event first and then inserts
 * new rows, so there is no update path and no merge with old rows.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TimeSlotAvailabilityOverrideBusinessLogic : ITimeSlotAvailabilityOverrideBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ITimeSlotAvailabilityOverrideRepository _timeSlotAvailabilityOverrideRepository;
        private readonly ITimeSlotDefinitionRepository _timeSlotDefinitionRepository;

        public TimeSlotAvailabilityOverrideBusinessLogic(VellaTro vellaTro, ITimeSlotAvailabilityOverrideRepository timeSlotAvailabilityOverrideRepository, ITimeSlotDefinitionRepository timeSlotDefinitionRepository)
        {
            _vellaTro = vellaTro;
            _timeSlotAvailabilityOverrideRepository = timeSlotAvailabilityOverrideRepository;
            _timeSlotDefinitionRepository = timeSlotDefinitionRepository;
        }

        /// <summary>
        /// Local overrides of the event are deleted and committed once the service returns a list,
        /// so an empty response, or no matching local time slots, leaves the event with no
        /// overrides.
        /// </summary>
        public async Task SyncTimeSlotAvailabilityOverridesOfEvent(int eventId)
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            // Task.Run moves the fetch onto the thread pool; a null result returns before anything
            // is deleted, keeping the current overrides.
            var timeSlotAvailabilityOverrideApiModels = await Task.Run(() => _vellaTro.GetTimeSlotAvailabilityOverrides(eventId));
            if (timeSlotAvailabilityOverrideApiModels == null)
                return;

            _timeSlotAvailabilityOverrideRepository.DeleteTimeSlotAvailabilityOverridesByEventId(eventId);
            _timeSlotAvailabilityOverrideRepository.Commit();

            if (timeSlotAvailabilityOverrideApiModels.Count == 0)
                return;

            // The definition ids referenced by the overrides are looked up locally in one call,
            // keyed by id.
            List<int> timeSlotIds = timeSlotAvailabilityOverrideApiModels.Select(tsao => tsao.TimeSlotDefinitionId).ToList();
            IDictionary<int, TimeSlotDefinition> localTimeSlotDefinitions = _timeSlotDefinitionRepository.GetTimeSlotDefinitionsByTimeSlotIds(timeSlotIds);
            if (localTimeSlotDefinitions == null || (localTimeSlotDefinitions != null && localTimeSlotDefinitions.Count == 0))
                return;

            var timeSlotAvailabilityOverrides = new List<TimeSlotAvailabilityOverride>();
            foreach (Common.ApiModels.TimeSlotAvailabilityOverride.TimeSlotAvailabilityOverrideApiModel timeSlotAvailabilityOverrideApiModel in timeSlotAvailabilityOverrideApiModels)
            {
                //We only add availability overrides when the time slot definition exists locally. This is because we cannot add an override without a time slot definition (limitation of DB).
                if (localTimeSlotDefinitions.ContainsKey(timeSlotAvailabilityOverrideApiModel.TimeSlotDefinitionId))
                {
                    // Each kept override is a new entity mapped from the service model, since the
                    // old rows were already removed above. Example: overrides for definitions 2
                    // and 6, with only 2 stored locally, yield one row for 2.
                    var availabilityOverride = new TimeSlotAvailabilityOverride();
                    availabilityOverride.MapTimeSlotAvailabilityOverrideApiModel(timeSlotAvailabilityOverrideApiModel);

                    timeSlotAvailabilityOverrides.Add(availabilityOverride);
                }
            }

            // The inserts get their own commit, separate from the delete committed earlier, so a
            // failure here leaves the event with no overrides.
            _timeSlotAvailabilityOverrideRepository.InsertTimeSlotAvailabilityOverrides(timeSlotAvailabilityOverrides);
            _timeSlotAvailabilityOverrideRepository.Commit();
        }

        /// <summary>
        /// Looks up by definition id and event id together, passing both straight to the
        /// repository.
        /// </summary>
        public TimeSlotAvailabilityOverride GetTimeSlotAvailabilityOverride(int timeSlotDefinitionId, int eventId)
        {
            return _timeSlotAvailabilityOverrideRepository.GetTimeSlotAvailabilityOverride(timeSlotDefinitionId, eventId);
        }
    }
}
