/*
 * Declares an asynchronous sync of an event's time slot availability overrides. It also declares a
 * nullable lookup by time slot definition id and event id.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITimeSlotAvailabilityOverrideBusinessLogic
{
    Task SyncTimeSlotAvailabilityOverridesOfEvent(int eventId);

    TimeSlotAvailabilityOverride? GetTimeSlotAvailabilityOverride(int timeSlotDefinitionId, int eventId);
}
