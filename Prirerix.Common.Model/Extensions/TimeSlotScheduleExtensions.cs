/*
 * Copies a time-slot schedule onto another, including its Id, durations, occupancy, validity
 * range, name and flags. It then rebuilds the definitions list with new TimeSlotDefinition objects
 * filled through their own Copy, which in turn rebuilds their ticket-type and override lists. One
 * call therefore duplicates the whole schedule tree.
 */
using System.Collections.Generic;

namespace Prirerix.Common.Model.Extensions
{
    public static class TimeSlotScheduleExtensions
    {
        public static void Copy(this TimeSlotSchedule toTimeSlotSchedule, TimeSlotSchedule fromTimeSlotSchedule)
        {
            // Unlike the definition copy, the Id is carried over here, so the target ends up with
            // the same key as the source.
            toTimeSlotSchedule.Id = fromTimeSlotSchedule.Id;
            toTimeSlotSchedule.EventGroupId = fromTimeSlotSchedule.EventGroupId;
            toTimeSlotSchedule.TimeSlotDuration = fromTimeSlotSchedule.TimeSlotDuration;
            toTimeSlotSchedule.VisitDuration = fromTimeSlotSchedule.VisitDuration;
            toTimeSlotSchedule.MaximumOccupancyPerTimeslot = fromTimeSlotSchedule.MaximumOccupancyPerTimeslot;
            toTimeSlotSchedule.ValidFrom = fromTimeSlotSchedule.ValidFrom;
            toTimeSlotSchedule.ValidTo = fromTimeSlotSchedule.ValidTo;
            toTimeSlotSchedule.Name = fromTimeSlotSchedule.Name;
            toTimeSlotSchedule.ParallelTimeSlot = fromTimeSlotSchedule.ParallelTimeSlot;
            toTimeSlotSchedule.IsActive = fromTimeSlotSchedule.IsActive;

            // TimeSlotDefinitions
            if (fromTimeSlotSchedule.TimeSlotDefinitions != null)
            {
                // The list is replaced only when the source has one. A null source list leaves the
                // target's definitions untouched.
                toTimeSlotSchedule.TimeSlotDefinitions = new List<TimeSlotDefinition>();
                foreach (TimeSlotDefinition fromTimeSlotDefinition in fromTimeSlotSchedule.TimeSlotDefinitions)
                {
                    TimeSlotDefinition toTimeSlotDefinition = new();
                    toTimeSlotDefinition.Copy(fromTimeSlotDefinition);
                    toTimeSlotSchedule.TimeSlotDefinitions.Add(toTimeSlotDefinition);
                }
            }
        }
    }
}
