/*
 * Ticket type id and name as listed in event statistics.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class EventStatisticsTicketTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
