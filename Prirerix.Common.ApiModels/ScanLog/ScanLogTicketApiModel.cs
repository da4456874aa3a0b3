/*
 * Ticket summary for scan logs: ticket id with a first and last name.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanLogTicketApiModel : BaseApiModel
    {
        public int Id { get; set; }

        public string Firstname { get; set; }

        public string Lastname { get; set; }

        public ScanLogTicketApiModel() { }
    }
}
