/*
 * Ticket field control lookup entries as id and description pairs, plus a wrapper holding the
 * list.
 */
namespace Prirerix.Common.ApiModels.TicketFieldControl
{
    public class TicketFieldControlApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class TicketFieldControlsApiModel
    {
        public System.Collections.Generic.IList<TicketFieldControlApiModel> TicketFieldControls { get; set; }
    }
}
