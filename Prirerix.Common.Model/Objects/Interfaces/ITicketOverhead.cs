/*
 * Ticket overhead and VAT amounts, with the calculation status held as a non-nullable enum, unlike
 * the nullable int on ITicket.
 */
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Objects.Interfaces
{
    public interface ITicketOverhead
    {
        decimal OverheadAmount { get; set; }

        decimal OverheadVatAmount { get; set; }

        TicketCalculationStatusEnum OverheadCalculationStatus { get; set; }
    }
}
