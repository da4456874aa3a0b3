/*
 * Validation type lookup entry with an id and a description.
 */
namespace Prirerix.Common.ApiModels.TicketTypeValidationType
{
    public class TicketTypeValidationTypeApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
