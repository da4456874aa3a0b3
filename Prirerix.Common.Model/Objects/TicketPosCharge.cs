/*
 * Holds a ticket's point-of-sale charge together with its VAT amount.
 */
using Prirerix.Common.Model.Objects.Interfaces;

namespace Prirerix.Common.Model.Objects
{
    public class TicketPosCharge : ITicketPosCharge
    {
        public decimal PosChargeAmount { get; set; }
        public decimal PosChargeVatAmount { get; set; }
    }
}
