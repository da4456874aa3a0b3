/*
 * Ticket type summary for scan logs: id and name.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanLogTicketTypeApiModel : BaseApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public ScanLogTicketTypeApiModel() { }
    }
}
