/*
 * Copies a time slot definition onto a local TimeSlotDefinition in place, setting its weekday,
 * from and to times and available ticket number.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class TimeSlotDefinitionExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local TimeSlotDefinition.
    /// </summary>
    public static void MapTimeSlotDefinitionApiModel(this TimeSlotDefinition timeSlotDefinition, Prirerix.Common.ApiModels.TimeSlotSchedule.TimeSlotDefinitionApiModel timeSlotDefinitionApiModel, bool parallelTimeSlot)
    {
        timeSlotDefinition.Id = timeSlotDefinitionApiModel.Id;
        timeSlotDefinition.FromTime = timeSlotDefinitionApiModel.FromTime;
        timeSlotDefinition.ToTime = timeSlotDefinitionApiModel.ToTime;
        timeSlotDefinition.Weekday = timeSlotDefinitionApiModel.Weekday;
        timeSlotDefinition.NumberOfAvailableTickets = timeSlotDefinitionApiModel.NumberOfAvailableTickets;
        // ParallelTimeSlot is not part of the slot model; the caller passes it in. The
        // repository's time slot count takes the same kind of flag to choose exact bound matching
        // over overlap.
        timeSlotDefinition.ParallelTimeSlot = parallelTimeSlot;
    }
}
