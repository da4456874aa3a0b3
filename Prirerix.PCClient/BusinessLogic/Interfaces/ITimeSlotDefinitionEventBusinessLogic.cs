/*
 * Declares a list query by event id that can also load the related time slot definition.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITimeSlotDefinitionEventBusinessLogic
{
    IList<TimeSlotDefinitionEvent> GetTimeSlotDefinitionEventsByEventId(int eventId, bool includeTimeSlotDefinition = false);
}
