/*
 * Represents a stored time slot definition with the fields of the creation model plus its own
 * positive id. The parameterless constructor leaves Id at 0, which Range(1, int.MaxValue) rejects
 * if that instance is validated. No check ties FromTime to ToTime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.TimeSlotSchedule
{
    public class TimeSlotDefinitionApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int TimeSlotScheduleId { get; set; }

        [Required]
        public Weekday Weekday { get; set; }

        [Required]
        public TimeSpan FromTime { get; set; }

        [Required]
        public TimeSpan ToTime { get; set; }

        /// <summary>
        /// A capacity of 0 passes validation, while ids of 0 do not.
        /// </summary>
        [Required]
        [Range(0, int.MaxValue)]
        public int NumberOfAvailableTickets { get; set; }

        public TimeSlotDefinitionApiModel() { }

        /// <summary>
        /// Copies all six values from the entity one to one, with no conversion of the weekday or
        /// the times.
        /// </summary>
        public TimeSlotDefinitionApiModel(Model.TimeSlotDefinition timeSlotDefinition)
        {
            Id = timeSlotDefinition.Id;
            TimeSlotScheduleId = timeSlotDefinition.TimeSlotScheduleId;
            Weekday = timeSlotDefinition.Weekday;
            FromTime = timeSlotDefinition.FromTime;
            ToTime = timeSlotDefinition.ToTime;
            NumberOfAvailableTickets = timeSlotDefinition.NumberOfAvailableTickets;
        }
    }
}
