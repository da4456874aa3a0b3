/*
 * Wraps the scan status list; Statuses stays null until set.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.ScanStatus
{
    public class ScanStatusesApiModel
    {
        public IList<ScanStatusApiModel> Statuses { get; set; }

        public ScanStatusesApiModel() { }
    }
}
