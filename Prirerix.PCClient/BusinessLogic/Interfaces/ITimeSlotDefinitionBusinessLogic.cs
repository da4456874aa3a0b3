/*
 * Declares one asynchronous sync of an event's time slot definitions.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITimeSlotDefinitionBusinessLogic
{
    Task SyncTimeSlotDefinitionsOfEvent(int eventId);
}
