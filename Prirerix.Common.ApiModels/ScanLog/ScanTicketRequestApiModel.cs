/*
 * Request to scan one ticket by its unique key for an event, with an optional organizer, ticket
 * type, device details, status enums and timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanTicketRequestApiModel : BaseApiModel
    {
        [Required]
        [MaxLength(50)]
        [MinLength(1)]
        public string UniqueKey { get; set; }

        /// <summary>
        /// Nullable so that Required can tell a missing value from false: the caller must send true
        /// or false explicitly.
        /// </summary>
        [Required]
        public bool? MarkScannedTicket { get; set; }

        /// <summary>
        /// Range rejects 0, which is the value an omitted EventId binds to.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }

        [Range(1, int.MaxValue)]
        public int? OrganizerId { get; set; }

        [Range(1, int.MaxValue)]
        public int? TicketTypeId { get; set; }

        [MaxLength(50)]
        public string MacAddress { get; set; }

        [MaxLength(50)]
        public string DeviceName { get; set; }

        public ScanEntryStatusEnum? EntryStatus { get; set; }

        public ScanStatusEnum? ScanStatus { get; set; }

        public DateTime? TimeStamp { get; set; }
    }
}
