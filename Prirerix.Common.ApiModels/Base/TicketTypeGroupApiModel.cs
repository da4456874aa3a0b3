/*
 * Holds the name and organizer of a ticket type group with their validation limits, built empty
 * for binding or copied from a Model.TicketTypeGroup.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class TicketTypeGroupApiModel
    {
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        public TicketTypeGroupApiModel()
        {
        }

        public TicketTypeGroupApiModel(Model.TicketTypeGroup ticketTypeGroup)
        {
            Name = ticketTypeGroup.Name;
            OrganizerId = ticketTypeGroup.OrganizerId;
        }
    }
}
