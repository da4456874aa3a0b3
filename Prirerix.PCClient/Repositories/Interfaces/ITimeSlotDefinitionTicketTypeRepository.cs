/*
 * Declares storage for links between time slot definitions and ticket types: bulk insert and
 * update, deletion of an event's links, and a read filtered by an optional event id and definition
 * id.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITimeSlotDefinitionTicketTypeRepository : IPcClientRepository
    {
        void DeleteTimeSlotDefinitionTicketTypesByEventId(int eventId);
        void InsertTimeSlotDefinitionTicketTypes(IList<TimeSlotDefinitionTicketType> timeSlotDefinitionTicketTypes);
        void UpdateTimeSlotDefinitionTicketTypes(IList<TimeSlotDefinitionTicketType> timeSlotDefinitionTicketTypes);
        IList<TimeSlotDefinitionTicketType> GetTimeSlotDefinitionTicketTypes(int? eventId = null, int? timeSlotDefinitionId = null, bool includeTimeSlotDefinition = false);
    }
}
