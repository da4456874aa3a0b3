/*
 * Copies the definition link, the ticket type reference and the MaxTicketsSold value from one
 * time-slot ticket-type entry onto another. It is called per item when a definition's ticket-type
 * list is rebuilt.
 */
namespace Prirerix.Common.Model.Extensions
{
    public static class TimeSlotDefinitionTicketTypeExtensions
    {
        public static void Copy(this TimeSlotDefinitionTicketType toTimeSlotDefinitionTicketType, TimeSlotDefinitionTicketType fromTimeSlotDefinitionTicketType)
        {
            toTimeSlotDefinitionTicketType.TimeSlotDefinitionId = fromTimeSlotDefinitionTicketType.TimeSlotDefinitionId;
            toTimeSlotDefinitionTicketType.TicketTypeId = fromTimeSlotDefinitionTicketType.TicketTypeId;
            toTimeSlotDefinitionTicketType.MaxTicketsSold = fromTimeSlotDefinitionTicketType.MaxTicketsSold;
        }
    }
}
