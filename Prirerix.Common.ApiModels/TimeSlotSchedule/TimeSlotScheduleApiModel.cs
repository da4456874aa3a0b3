/*
 * Describes a time slot schedule tied to an event group, with a name, optional validity dates, and
 * flags for parallel slots and for being active. Validation demands a positive Id and
 * EventGroupId. Name and the dates carry no checks, so either date may be null and no order
 * between ValidFrom and ValidTo is enforced. The entity constructor copies all seven values one to
 * one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.TimeSlotSchedule
{
    public class TimeSlotScheduleApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int EventGroupId { get; set; }
        public string Name { get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public bool ParallelTimeSlot { get; set; }
        public bool IsActive { get; set; }

        public TimeSlotScheduleApiModel() { }

        public TimeSlotScheduleApiModel(Model.TimeSlotSchedule timeSlot)
        {
            Id = timeSlot.Id;
            EventGroupId = timeSlot.EventGroupId;
            Name = timeSlot.Name;
            ValidFrom = timeSlot.ValidFrom;
            ValidTo = timeSlot.ValidTo;
            ParallelTimeSlot = timeSlot.ParallelTimeSlot;
            IsActive = timeSlot.IsActive;
        }
    }
}
