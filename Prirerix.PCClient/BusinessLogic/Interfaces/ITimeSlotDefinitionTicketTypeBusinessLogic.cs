/*
 * Declares a query in which the event id and the time slot definition id are both optional
 * nullable filters, plus an asynchronous sync per event.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITimeSlotDefinitionTicketTypeBusinessLogic
{
    IList<TimeSlotDefinitionTicketType> GetTimeSlotDefinitionTicketTypes(int? eventId = null,
        int? timeSlotDefinitionId = null, bool includeTimeSlotDefinition = false);

    Task SyncTimeSlotDefinitionTicketTypesOfEvent(int eventId);
}
