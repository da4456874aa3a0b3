/*
 * Ticket type info as stored: base model fields plus a required positive Id and two URL strings,
 * which the entity constructor leaves unset.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.TicketTypeInfo
{
    public class TicketTypeInfoApiModel : Base.TicketTypeInfoApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public string AdditionalFileUrl { get; set; }

        public string ImageUrl { get; set; }

        public TicketTypeInfoApiModel() { }

        public TicketTypeInfoApiModel(Model.TicketTypeInfo ticketTypeInfo) : base(ticketTypeInfo)
        {
            Id = ticketTypeInfo.Id;
        }
    }
}
