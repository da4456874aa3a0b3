/*
 * Entity extending BaseEntity that stores, for one VAT percentage, a ticket count and decimal
 * totals for VAT, ticket price, overhead and overhead VAT, plus a virtual navigation to
 * OrganizerEventCalculate.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    public class OrganizerEventCalculateVatDetail : BaseEntity
    {
        public int Id { get; set; }
        public int CalculationId { get; set; }
        public decimal VatPercentage { get; set; }
        public int TicketCount { get; set; }
        public decimal TotalVatAmount { get; set; }
        public decimal TotalTicketPrice { get; set; }
        public decimal TotalOverhead { get; set; }
        public decimal TotalOverheadVat { get; set; }

        // Navigation properties
        public virtual OrganizerEventCalculate OrganizerEventCalculate { get; set; }
    }
}
