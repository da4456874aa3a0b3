/*
 * Ticket field lookup entries as id and description pairs, plus a list wrapper.
 */
namespace Prirerix.Common.ApiModels.TicketField
{
    public class TicketFieldApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class TicketFieldsApiModel
    {
        public System.Collections.Generic.IList<TicketFieldApiModel> TicketFields { get; set; }
    }
}
