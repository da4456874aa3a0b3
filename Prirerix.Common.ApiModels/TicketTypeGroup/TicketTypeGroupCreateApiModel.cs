/*
 * Uses the base group fields and their validation unchanged as the body for creating a ticket type
 * group.
 */
namespace Prirerix.Common.ApiModels.TicketTypeGroup
{
    public class TicketTypeGroupCreateApiModel : Base.TicketTypeGroupApiModel
    {
    }
}
