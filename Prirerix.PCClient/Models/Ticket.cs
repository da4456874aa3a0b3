/*
 * Extends BaseTicket with an optional occupancy link, its order and the scans recorded for it.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class Ticket : BaseTicket, IBaseModel
    {
        public int? OccupancyId { get; set; }

        public virtual Occupancy? Occupancy { get; set; }

        public virtual Order Order { get; set; }

        public virtual IList<ScanLog> ScanLogs { get; set; }
    }
}
