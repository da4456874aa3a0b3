/*
 * Update request with the same members as TicketTypeApiModel, including the required Id.
 */
namespace Prirerix.Common.ApiModels.TicketType
{
    public class UpdateTicketTypeApiModel : TicketTypeApiModel { }
}
