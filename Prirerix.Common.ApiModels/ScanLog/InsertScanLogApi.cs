/*
 * Scan log insert payload: a timestamp, ticket key, status, event and ticket type ids, plus a
 * deleted flag with an optional delete date. It has no annotations, so nothing is range-checked on
 * binding.
 */
using System;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class InsertScanLogApi : BaseApiModel
    {
        public DateTime TimeStamp { get; set; }

        public string TicketUniqueKey { get; set; }

        public int StatusId { get; set; }

        public int EventId { get; set; }

        public int TicketTypeId { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime? DeleteDate { get; set; }
    }
}
