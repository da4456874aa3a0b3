/*
 * Copies a per-event override of a time slot's available ticket number onto a local
 * TimeSlotAvailabilityOverride in place.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class TimeSlotAvailabilityOverrideExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local TimeSlotAvailabilityOverride.
    /// </summary>
    public static void MapTimeSlotAvailabilityOverrideApiModel(this TimeSlotAvailabilityOverride timeSlotAvailabilityOverride, Prirerix.Common.ApiModels.TimeSlotAvailabilityOverride.TimeSlotAvailabilityOverrideApiModel timeSlotAvailabilityOverrideApiModel)
    {
        // No Id is set here, so any key already on the object is left unchanged. Only the slot
        // link, the event link and the ticket number are overwritten.
        timeSlotAvailabilityOverride.TimeSlotDefinitionId = timeSlotAvailabilityOverrideApiModel.TimeSlotDefinitionId;
        timeSlotAvailabilityOverride.EventId = timeSlotAvailabilityOverrideApiModel.EventId;
        timeSlotAvailabilityOverride.NumberOfAvailableTickets = timeSlotAvailabilityOverrideApiModel.NumberOfAvailableTickets;
    }
}
