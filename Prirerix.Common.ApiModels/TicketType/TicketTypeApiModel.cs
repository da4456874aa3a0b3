/*
 * Existing ticket type shape: the base model's fields plus a required positive Id, which is copied
 * after the base constructor maps the entity. TicketTypesApiModel wraps a list of them.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class TicketTypeApiModel : Base.TicketTypeApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public TicketTypeApiModel() { }

        public TicketTypeApiModel(Model.TicketType ticketType) : base(ticketType)
        {
            Id = ticketType.Id;
        }
    }

    public class TicketTypesApiModel
    {
        public System.Collections.Generic.IList<TicketTypeApiModel> TicketTypes { get; set; }
    }
}
