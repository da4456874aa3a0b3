/*
 * Copies one time slot availability override's values onto another instance.
 */
namespace Prirerix.Common.Model.Extensions
{
    public static class TimeSlotAvailabilityOverridesExtensions
    {
        /// <summary>
        /// Only the slot definition, the event and the ticket count are copied. Unlike the seat and
        /// ticket type Copy helpers, no Id is assigned here.
        /// </summary>
        public static void Copy(this TimeSlotAvailabilityOverride toTimeSlotAvailabilityOverride, TimeSlotAvailabilityOverride fromTimeSlotAvailabilityOverride)
        {
            toTimeSlotAvailabilityOverride.TimeSlotDefinitionId = fromTimeSlotAvailabilityOverride.TimeSlotDefinitionId;
            toTimeSlotAvailabilityOverride.EventId = fromTimeSlotAvailabilityOverride.EventId;
            toTimeSlotAvailabilityOverride.NumberOfAvailableTickets = fromTimeSlotAvailabilityOverride.NumberOfAvailableTickets;
        }
    }
}
