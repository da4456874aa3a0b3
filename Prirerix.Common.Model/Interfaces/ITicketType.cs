/*
 * Ticket type contract for one event. It holds the active flag, end date and presale window, and
 * the price with its VAT percentage and type. It also holds the currency, the overhead switch,
 * sold-out and total counts, member and per-order limits, a linked booking type, the validation
 * type, the exit-scan permission and the basket quantity.
 */
using System;

namespace Prirerix.Common.Model.Interfaces
{
    public interface ITicketType : IBaseEntity
    {
        int Id { get; set; }

        int EventId { get; set; }

        bool IsActive { get; set; }

        DateTime? End { get; set; }

        DateTime? PresaleStart { get; set; }

        DateTime? PresaleEnd { get; set; }

        decimal? Price { get; set; }

        decimal VatPercentage { get; set; }

        int VatTypeId { get; set; }

        bool IsOverheadCalculateActive { get; set; }

        string Currency { get; set; }

        bool? IsSoldOut { get; set; }

        int? TicketsTotal { get; set; }

        int? MaxMemberTickets { get; set; }

        int? BookWithTicketTypeId { get; set; }

        int? MaxNumberOfTicketsPerOrder { get; set; }

        int ValidationType { get; set; }

        bool AllowExitScans { get; set; }

        int? NumberOfTicketsToBasket { get; set; }
    }
}
