/*
 * Adds the stored Id to the base ticket type group fields, copying it from the entity after the
 * base constructor fills Name and OrganizerId. Ids below 1 fail validation.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.TicketTypeGroup
{
    public class TicketTypeGroupApiModel : Base.TicketTypeGroupApiModel
    {
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public TicketTypeGroupApiModel()
        {
        }

        public TicketTypeGroupApiModel(Model.TicketTypeGroup ticketTypeGroup) : base(ticketTypeGroup)
        {
            Id = ticketTypeGroup.Id;
        }
    }
}
