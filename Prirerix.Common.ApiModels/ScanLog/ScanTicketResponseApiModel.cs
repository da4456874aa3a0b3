/*
 * Scan outcome response. The scan log id, the numeric result and the timestamp are always set.
 * Entry status, ids, ticket and order details, payment, customer names and point-of-sale name are
 * nullable and may be absent.
 */
using System;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanTicketResponseApiModel : BaseApiModel
    {
        public int ScanLogId { get; set; }

        /// <summary>
        /// Result and entry status travel as plain ints, not as the enums used in the request.
        /// </summary>
        public int ScanResult { get; set; }

        public int? EntryStatus { get; set; }

        public int? EventId { get; set; }

        public int? TicketTypeId { get; set; }

        public int? OrganizerId { get; set; }

        public int? TicketId { get; set; }

        public DateTime TimeStamp { get; set; }

        public string MacAddress { get; set; }

        public string DeviceName { get; set; }

        public string TicketUniqueKey { get; set; }

        public decimal? TicketPrice { get; set; }

        public DateTimeOffset? TicketTypeDate { get; set; }

        public int? OrderNumber { get; set; }

        public decimal? OrderPrice { get; set; }

        public DateTimeOffset? OrderDate { get; set; }

        public bool? IsPaid { get; set; }

        public int? PaymentTypeId { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        public string PosName { get; set; }

        public ScanTicketResponseApiModel() { }
    }
}
