/*
 * Plain data holder for one line of a printed ticket receipt, with event, ticket type, currency,
 * price, discount and VAT fields. No code here derives or checks any amount, so callers must fill
 * them consistently, and no property raises notifications.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ViewModels.Print
{
    public class TicketReceiptViewModel
    {
        public string EventName { get; set; }

        public string TicketTypeName { get; set; }

        public string Currency { get; set; }

        public decimal TicketTypePrice { get; set; }

        public decimal Discount { get; set; }

        public decimal Price { get; set; }

        public decimal OriginalPrice { get; set; }

        public decimal VatPercentage { get; set; }

        public decimal VatAmount { get; set; }

        public string Code { get; set; }

        public string vatNumber { get; set; }

        public int EventId { get; set; }

        public int SortOrder { get; set; }
    }
}
