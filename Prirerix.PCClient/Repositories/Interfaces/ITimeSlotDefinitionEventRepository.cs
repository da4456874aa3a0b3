/*
 * Declares storage for links between time slot definitions and events, handled per event: read all
 * links with optional definitions, delete all links, and bulk insert and update.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITimeSlotDefinitionEventRepository : IPcClientRepository
    {
        void DeleteTimeSlotDefinitionEvents(int eventId);
        void InsertTimeSlotDefinitionEvents(IList<TimeSlotDefinitionEvent> timeSlotDefinitionEvents);
        void UpdateTimeSlotDefinitionEvents(IList<TimeSlotDefinitionEvent> timeSlotDefinitionEvents);
        IList<TimeSlotDefinitionEvent> GetTimeSlotDefinitionEventsByEventId(int eventId, bool includeTimeSlotDefinition = false);
    }
}
