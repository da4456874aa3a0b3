/*
 * Record of one ticket scan, taken from its unique key and the scanning device, with scan and
 * entry status ids and optional links to organizer, event, ticket type and ticket. A deletion flag
 * and an optional deletion time are kept on the row, and third-party application logs can point
 * back to it.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ScanLog : BaseEntity, IScanLog
    {
        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// The key is stored on its own, while TicketId and the related ids are nullable, so a scan
        /// can be logged without any linked ticket or event.
        /// </summary>
        public string TicketUniqueKey { get; set; }
        public string MacAddress { get; set; }

        public string DeviceId { get; set; }
        public string DeviceName { get; set; }

        public bool ExistScan { get; set; }
        public int StatusId { get; set; }
        public int? EntryStatusId { get; set; }

        public int? OrganizerId { get; set; }
        public int? EventId { get; set; }
        public int? TicketTypeId { get; set; }
        public int? TicketId { get; set; }
        /// <summary>
        /// Buyer name parts are copied onto the log as plain strings next to the ticket link.
        /// </summary>
        public string TicketBuyerName { get; set; } 
        public string TicketBuyerLastName { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? DeleteDate { get; set; }

        public virtual Ticket Ticket { get; set; }
        public virtual Event Event { get; set; }
        public virtual TicketType TicketType { get; set; }
        public virtual IList<ThirdPartyApplicationLog> ThirdPartyApplicationLogs { get; set; }
    }
}
