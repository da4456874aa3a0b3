/*
 * Names a single ticket type by id, as one entry in an event's list.
 */
namespace Prirerix.Common.ApiModels.Event.EventsWithTicketTypes
{
    public class TicketTypeNameApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
