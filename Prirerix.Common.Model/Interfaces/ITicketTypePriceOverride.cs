/*
 * A ticket type price paired with a minimum ticket count.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface ITicketTypePriceOverride : IBaseEntity
    {
        int TicketTypeId { get; set; }

        int MinTicketCount { get; set; }

        decimal Price { get; set; }
    }
}
