/*
 * Event ticket type reduced to its id and name.
 */
namespace Prirerix.Common.ApiModels.TicketType
{
    public class EventTicketTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
