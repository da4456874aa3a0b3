/*
 * Request body linking a zone to a ticket type. Validation rejects a zero or negative id for
 * either, including an omitted id, which defaults to 0.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.ZoneEvent
{
    public class CreateZoneEventApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int ZoneId { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int TicketTypeId { get; set; }
    }
}
