/*
 * Declares storage for time slot definitions: single and bulk insert and update, and reads by id,
 * by a last-synchronized time or by id list.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITimeSlotDefinitionRepository : IPcClientRepository
    {
        /// <summary>
        /// Returns a dictionary keyed by int, while GetTimeSlotDefinitionsByIds returns a plain
        /// list. Their parameters are named for time slot ids and for time slot definition ids.
        /// </summary>
        IDictionary<int, TimeSlotDefinition> GetTimeSlotDefinitionsByTimeSlotIds(IList<int> timeSlotIds);
        void InsertTimeSlotDefinitions(IList<TimeSlotDefinition> timeSlotDefinitions);
        void UpdateTimeSlotDefinitions(IList<TimeSlotDefinition> timeSlotDefinitions);
        IList<TimeSlotDefinition> GetTimeSlotDefinitionByLastTimeSynchronized(DateTime lastTimSynchronized);
        TimeSlotDefinition GetTimeSlotDefinitionById(int timeSlotDefinitionId);
        void UpdateTimeSlotDefinition(TimeSlotDefinition timeSlotDefinition);
        IList<TimeSlotDefinition> GetTimeSlotDefinitionsByIds(IList<int> timeSlotDefinitionIds);
        void InsertTimeSlotDefinition(TimeSlotDefinition timeSlotDefinition);
    }
}
