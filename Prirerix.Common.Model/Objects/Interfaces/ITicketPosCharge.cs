/*
 * Point-of-sale charge amount and its VAT amount for a ticket.
 */
namespace Prirerix.Common.Model.Objects.Interfaces
{
    public interface ITicketPosCharge
    {
        decimal PosChargeAmount { get; set; }

        decimal PosChargeVatAmount { get; set; }
    }
}
