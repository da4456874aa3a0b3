/*
 * Bookable status of a ticket type, with an optional count of available tickets.
 */
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class TicketTypeAvailabilityStatusApiModel
    {
        public TicketBookableStatusEnum Status { get; set; }

        public int? AvailableTickets { get; set; }
    }
}
