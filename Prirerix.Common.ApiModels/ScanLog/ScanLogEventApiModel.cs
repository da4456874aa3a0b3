/*
 * Event summary for scan logs: id, name and owning organizer id.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanLogEventApiModel : BaseApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int OrganizerId { get; set; }

        public ScanLogEventApiModel() { }
    }
}
