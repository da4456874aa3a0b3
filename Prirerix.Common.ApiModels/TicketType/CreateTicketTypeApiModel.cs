/*
 * Create request that inherits every member of the base ticket type model unchanged.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class CreateTicketTypeApiModel : Base.TicketTypeApiModel { }
}
