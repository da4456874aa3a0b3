/*
 * Scan log payload for webhook JSON. The base copies the scan entry, and the ticket and the
 * organizer are attached when given; each is left null otherwise.
 */
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class ScanLogApiModel : Prirerix.Common.ApiModels.ScanLog.ScanLogApiModel
    {
        /// <summary>
        /// Fully qualified, because an unqualified TicketApiModel would resolve to this namespace's
        /// type. The general model used here has no nested TicketType and none of that type's
        /// JsonIgnore overrides.
        /// </summary>
        public Prirerix.Common.ApiModels.Ticket.TicketApiModel Ticket { get; set; }
        public OrganizerProfileApiModel Organizer { get; set; }

        public ScanLogApiModel() { }
        public ScanLogApiModel(Model.ScanLog scanLog, Model.Ticket ticket, Model.Organizer organizer, Model.Address address) : base(scanLog)
        {
            Ticket = ticket != null ? new Prirerix.Common.ApiModels.Ticket.TicketApiModel(ticket) : null;
            Organizer = organizer != null ? new OrganizerProfileApiModel(organizer, address) : null;
        }
    }
}
