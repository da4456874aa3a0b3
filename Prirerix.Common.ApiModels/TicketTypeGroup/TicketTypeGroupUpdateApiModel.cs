/*
 * Update body for a ticket type group that lets only the name change, required and at most 100
 * characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.TicketTypeGroup
{
    public class TicketTypeGroupUpdateApiModel
    {
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }
    }
}
