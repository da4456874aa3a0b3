/*
 * Defines a time slot for a schedule by weekday, from time, to time and ticket capacity. The
 * schedule id must be positive, while a capacity of 0 is allowed. No order between FromTime and
 * ToTime is checked here, so a to time before the from time passes validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.TimeSlotSchedule
{
    public class CreateTimeSlotDefinitionApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int TimeSlotScheduleId { get; set; }

        [Required]
        public Weekday Weekday { get; set; }

        [Required]
        public TimeSpan FromTime { get; set; }

        [Required]
        public TimeSpan ToTime { get; set; }

        [Required]
        [Range(0, int.MaxValue)]
        public int NumberOfAvailableTickets { get; set; }
    }
}
