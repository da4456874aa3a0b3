/*
 * Holds a ticket count for one time slot definition within one event, set property by property or
 * through the three-argument constructor.
 */
namespace Prirerix.Common.ApiModels.TimeSlotAvailabilityOverride
{
    public class TimeSlotAvailabilityOverrideApiModel
    {
        #region Properties

        public int TimeSlotDefinitionId { get; set; }
        public int EventId { get; set; }
        public int NumberOfAvailableTickets { get; set; }

        #endregion Properties

        /// <summary>
        /// Leaves all three values at 0.
        /// </summary>
        public TimeSlotAvailabilityOverrideApiModel()
        {
        }

        public TimeSlotAvailabilityOverrideApiModel(int timeSlotDefinitionId, int eventId, int numberOfAvailableTickets)
        {
            TimeSlotDefinitionId = timeSlotDefinitionId;
            EventId = eventId;
            NumberOfAvailableTickets = numberOfAvailableTickets;
        }
    }
}
