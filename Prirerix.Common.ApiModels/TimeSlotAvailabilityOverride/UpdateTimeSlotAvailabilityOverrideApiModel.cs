/*
 * Input shape for changing the available ticket count of one time slot definition within one
 * event, with no validation attributes.
 */
namespace Prirerix.Common.ApiModels.TimeSlotAvailabilityOverride
{
    public class UpdateTimeSlotAvailabilityOverrideApiModel
    {
        #region Properties
        public int TimeSlotDefinitionId { get; set; }
        public int EventId { get; set; }
        public int NumberOfAvailableTickets { get; set; }

        #endregion Properties
    }
}
