/*
 * Response listing scan logs; the element type resolves to ScanLog.ScanLogApiModel, since a type
 * in the enclosing namespace wins over the imported Base one.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanLogsApiModel : BaseApiModel
    {
        public IList<ScanLogApiModel> ScanLogs { get; set; }

        public ScanLogsApiModel() { }
    }
}
