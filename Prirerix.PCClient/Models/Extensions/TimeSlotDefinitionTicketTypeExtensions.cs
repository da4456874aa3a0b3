/*
 * Copies the link between a time slot definition and a ticket type, with its cap on tickets sold,
 * onto a local TimeSlotDefinitionTicketType in place.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class TimeSlotDefinitionTicketTypeExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local TimeSlotDefinitionTicketType.
    /// </summary>
    public static void MapTimeSlotDefinitionTicketTypeApiModel(this TimeSlotDefinitionTicketType timeSlotDefinitionTicketType, Prirerix.Common.ApiModels.TimeSlotDefinitionTicketType.TimeSlotDefinitionTicketTypeApiModel timeSlotDefinitionTicketTypeApiModel)
    {
        // No Id is set here. The pair of TimeSlotDefinitionId and TicketTypeId is the only link
        // copied, and MaxTicketsSold is taken unchanged.
        timeSlotDefinitionTicketType.TimeSlotDefinitionId = timeSlotDefinitionTicketTypeApiModel.TimeSlotDefinitionId;
        timeSlotDefinitionTicketType.TicketTypeId = timeSlotDefinitionTicketTypeApiModel.TicketTypeId;
        timeSlotDefinitionTicketType.MaxTicketsSold = timeSlotDefinitionTicketTypeApiModel.MaxTicketsSold;
    }
}
