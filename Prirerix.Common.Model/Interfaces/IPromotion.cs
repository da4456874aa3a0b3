/*
 * Promotion contract for an organizer, acting as a discount (fixed or percentage) or a voucher
 * with an optional price. It can be scoped to an event, ticket type, event group or order level.
 * It is valid between optional start and stop dates, and has per-order and per-event ticket caps
 * plus an unlock flag.
 */
using System;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IPromotion : IBaseEntity
    {
        int OrganizerId { get; set; }

        int? MaxDiscountedTicketsPerOrder { get; set; }

        decimal? Discount { get; set; }

        bool IsDiscount { get; set; }

        bool IsVoucher { get; set; }

        bool IsDiscountInPercentage { get; set; }

        decimal? Price { get; set; }

        int? EventId { get; set; }

        int? TicketTypeId { get; set; }

        int? EventGroupId { get; set; }

        bool OrderLevel { get; set; }

        DateTime? Start { get; set; }

        DateTime? Stop { get; set; }

        int? MaxNumberOfTicketsPerEvent { get; set; }

        bool? IsUnlockTicketType { get; set; }
    }
}
