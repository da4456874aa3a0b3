/*
 * Wraps the scan entry status list; Statuses stays null until set.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.ScanEntryStatus
{
    public class ScanEntryStatusesApiModel
    {
        public IList<ScanEntryStatusApiModel> Statuses { get; set; }

        public ScanEntryStatusesApiModel() { }
    }
}
