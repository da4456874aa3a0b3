/*
 * Schedule tied to one EventGroup that owns a list of TimeSlotDefinitions. Its two durations,
 * occupancy cap and ValidFrom/ValidTo range are all nullable, so each can be left unset.
 * ParallelTimeSlot and IsActive are plain bools that default to false. The definitions list has no
 * initializer and is null until assigned.
 */
using System;
using Prirerix.Common.Model.Base;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TimeSlotSchedule : BaseEntity
    {
        public int Id { get; set; }
        public int EventGroupId { get; set; }
        public string Name { get; set; }
        public TimeSpan? TimeSlotDuration { get; set; }
        public TimeSpan? VisitDuration { get; set; }
        public int? MaximumOccupancyPerTimeslot { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public bool ParallelTimeSlot { get; set; }
        public bool IsActive { get; set; }

        public virtual EventGroup EventGroup { get; set; }
        public virtual IList<TimeSlotDefinition> TimeSlotDefinitions { get; set; }
    }
}
