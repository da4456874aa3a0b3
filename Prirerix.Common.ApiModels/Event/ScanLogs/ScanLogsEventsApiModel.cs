/*
 * Event list for scan logs. Each item carries an id, a name and a start time with offset, inside a
 * BaseApiModel-derived container.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.ScanLogs
{
    public class ScanLogsEventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Start { get; set; }
    }

    public class ScanLogsEventsApiModel : BaseApiModel
    {
        public IList<ScanLogsEventApiModel> Events { get; set; }
    }
}
