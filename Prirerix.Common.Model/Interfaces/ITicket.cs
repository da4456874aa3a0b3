/*
 * Ticket contract holding its ticket type, its current, type and original prices with the original
 * currency, and a cancel flag. It also carries overhead and point-of-sale charge amounts with
 * their VAT, the VAT values, an optional master ticket link and an insurance amount.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface ITicket : IBaseEntity
    {
        int TicketTypeId { get; set; }

        decimal? Price { get; set; }

        decimal? TicketTypePrice { get; set; }

        decimal OriginalPrice { get; set; }

        string OriginalCurrency { get; set; }

        bool IsCancelled { get; set; }

        decimal? OverheadAmount { get; set; }

        decimal? OverheadVatAmount { get; set; }

        int? OverheadCalculationStatus { get; set; }

        decimal? PosCharge { get; set; }

        decimal? PosChargeVat { get; set; }

        decimal? Vat { get; set; }

        decimal OriginalVat { get; set; }

        decimal? TicketVATPercentage { get; set; }

        int? MasterTicketId { get; set; }

        decimal? InsuranceAmount { get; set; }
    }
}
