/*
 * Request to change a ticket's address; Range rejects zero or negative organizer and ticket ids,
 * and the address object is required.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class UpdateTicketAddressApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int TicketId { get; set; }

        [Required]
        public TicketAddressApiModel TicketAddress { get; set; }
    }
}
