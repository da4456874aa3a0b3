/*
 * Copies one time-slot definition onto another. The scalar fields are assigned directly. The
 * ticket-type links and availability overrides are rebuilt as new lists of new objects, each
 * filled by calling that item type's own Copy.
 */
using System.Collections.Generic;

namespace Prirerix.Common.Model.Extensions
{
    public static class TimeSlotDefinitionExtensions
    {
        /// <summary>
        /// The Id is not assigned, so the target keeps its own. When a source collection is null,
        /// the target's matching list is left exactly as it was, including any items it already
        /// held.
        /// </summary>
        public static void Copy(this TimeSlotDefinition toTimeSlotDefinition, TimeSlotDefinition fromTimeSlotDefinition)
        {
            toTimeSlotDefinition.TimeSlotScheduleId = fromTimeSlotDefinition.TimeSlotScheduleId;
            toTimeSlotDefinition.Weekday = fromTimeSlotDefinition.Weekday;
            toTimeSlotDefinition.FromTime = fromTimeSlotDefinition.FromTime;
            toTimeSlotDefinition.ToTime = fromTimeSlotDefinition.ToTime;
            toTimeSlotDefinition.NumberOfAvailableTickets = fromTimeSlotDefinition.NumberOfAvailableTickets;

            // TimeSlotDefinitionTicketTypes
            if (fromTimeSlotDefinition.TimeSlotDefinitionTicketTypes != null)
            {
                // A fresh list replaces whatever list the target had, so earlier items are dropped
                // rather than merged. The source list itself is never shared with the target.
                toTimeSlotDefinition.TimeSlotDefinitionTicketTypes = new List<TimeSlotDefinitionTicketType>();
                foreach (TimeSlotDefinitionTicketType fromTimeSlotDefinitionTicketType in fromTimeSlotDefinition.TimeSlotDefinitionTicketTypes)
                {
                    TimeSlotDefinitionTicketType toTimeSlotDefinitionTicketType = new();
                    toTimeSlotDefinitionTicketType.Copy(fromTimeSlotDefinitionTicketType);
                    toTimeSlotDefinition.TimeSlotDefinitionTicketTypes.Add(toTimeSlotDefinitionTicketType);
                }
            }

            // TimeSlotAvailabilityOverrides
            if (fromTimeSlotDefinition.TimeSlotAvailabilityOverrides != null)
            {
                // Overrides are rebuilt the same way, so the target ends up holding new override
                // objects rather than the source's instances.
                toTimeSlotDefinition.TimeSlotAvailabilityOverrides = new List<TimeSlotAvailabilityOverride>();
                foreach (TimeSlotAvailabilityOverride fromTimeSlotAvailabilityOverrides in fromTimeSlotDefinition.TimeSlotAvailabilityOverrides)
                {
                    TimeSlotAvailabilityOverride toTimeSlotAvailabilityOverrides = new();
                    toTimeSlotAvailabilityOverrides.Copy(fromTimeSlotAvailabilityOverrides);
                    toTimeSlotDefinition.TimeSlotAvailabilityOverrides.Add(toTimeSlotAvailabilityOverrides);
                }
            }
        }
    }
}
