/*
 * Describes a ticket type by id and name, with an optional start date.
 */
namespace Prirerix.Common.ApiModels.Order
{
    public class TicketTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public System.DateTime? StartDate { get; set; }
    }
}
