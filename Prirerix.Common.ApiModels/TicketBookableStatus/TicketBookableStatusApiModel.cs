/*
 * Bookable-status lookup entries as id and description pairs, with a wrapper exposing them as
 * Statuses.
 */
namespace Prirerix.Common.ApiModels.TicketBookableStatus
{
    public class TicketBookableStatusApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class TicketBookableStatusesApiModel
    {
        public System.Collections.Generic.IList<TicketBookableStatusApiModel> Statuses { get; set; }
    }
}
