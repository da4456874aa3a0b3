/*
 * Carries an overhead amount and its VAT amount along with a status value describing the outcome
 * of calculating them.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Objects.Interfaces;

namespace Prirerix.Common.Model.Objects
{
    public class TicketOverhead : ITicketOverhead
    {
        public decimal OverheadAmount { get; set; }
        public decimal OverheadVatAmount { get; set; }

        public TicketCalculationStatusEnum OverheadCalculationStatus { get; set; }
    }
}
