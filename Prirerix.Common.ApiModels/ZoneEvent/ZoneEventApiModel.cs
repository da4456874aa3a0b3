/*
 * Describes one stored link between a zone, a ticket type and an event. Validation requires all
 * four ids to be at least 1, so an omitted id, which defaults to 0, fails.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.ZoneEvent
{
    public class ZoneEventApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int ZoneId { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int TicketTypeId { get; set; }
    }
}
