/*
 * Event contract carrying the organizer, status, a commission VAT flag, start, end and optional
 * presale end. It also holds the total and per-order ticket limits.
 */
using System;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IEvent : IBaseEntity
    {
        int Id { get; set; }

        int OrganizerId { get; set; }

        int Status { get; set; }

        bool NoVatOnCommission { get; set; }

        DateTime Start { get; set; }

        DateTime End { get; set; }

        DateTime? PreSaleEnd { get; set; }

        int MaxTickets { get; set; }

        int MaxTicketsProOrder { get; set; }
    }
}
