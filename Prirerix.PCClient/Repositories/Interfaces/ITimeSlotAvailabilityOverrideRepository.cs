/*
 * Declares storage for time slot availability overrides. All overrides of one event are read or
 * deleted together, overrides are inserted and updated in bulk or updated singly, and one override
 * can be looked up by time slot definition id.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITimeSlotAvailabilityOverrideRepository : IPcClientRepository
    {
        IList<TimeSlotAvailabilityOverride> GetTimeSlotAvailabilityOverridesByEventId(int eventId);
        void InsertTimeSlotAvailabilityOverrides(IList<TimeSlotAvailabilityOverride> timeSlotAvailabilityOverrides);
        void UpdateTimeSlotAvailabilityOverrides(IList<TimeSlotAvailabilityOverride> timeSlotAvailabilityOverrides);
        void UpdateTimeSlotAvailabilityOverride(TimeSlotAvailabilityOverride timeSlotAvailabilityOverride);
        void DeleteTimeSlotAvailabilityOverridesByEventId(int eventId);
        /// <summary>
        /// eventId is optional, so a lookup may name only the time slot definition.
        /// </summary>
        TimeSlotAvailabilityOverride GetTimeSlotAvailabilityOverride(int timeSlotDefinitionId, int? eventId = null);
    }
}
