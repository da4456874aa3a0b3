/*
 * Builds a signed insurance report row from a ticket, its order and a premium price. A cancelled
 * ticket yields negative amounts, so a booking row and a cancellation row of the same ticket sum
 * to zero.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.TicketInsurance
{
    public class TicketInsuranceApiModel : BaseApiModel
    {
        public DateTime Date { get; set; }
        public string Type { get; set; }
        public string Currency { get; set; }
        public string UniqueKey { get; set; }
        public int InvoiceNumber { get; set; }
        public decimal TicketPrice { get; set; }
        public decimal InsuranceAmount { get; set; }
        public decimal PremiumPrice { get; set; }

        public TicketInsuranceApiModel() { }

        public TicketInsuranceApiModel(Model.Ticket ticket, Model.Order order, decimal premiumPrice)
        {
            // CancelledDate is taken whenever it is set, even if IsCancelled is false; otherwise
            // the booking date is used.
            Date = ticket.CancelledDate ?? ticket.BookedDate;
            Type = ticket.IsCancelled ? "Cancellation" : "Booking";
            // A null order gives invoice number 0.
            InvoiceNumber = order?.InvoiceNr ?? 0;
            Currency = ticket.OriginalCurrency;
            UniqueKey = ticket.UniqueKey;
            // A null price counts as 0; a cancelled ticket priced 50 gives -50, and the insurance
            // and premium amounts flip sign the same way.
            TicketPrice = ticket.IsCancelled ? (decimal.MinusOne * ticket.Price.GetValueOrDefault()) : ticket.Price.GetValueOrDefault();
            InsuranceAmount = ticket.IsCancelled ? (decimal.MinusOne * ticket.InsuranceAmount.GetValueOrDefault()) : ticket.InsuranceAmount.GetValueOrDefault();
            PremiumPrice = ticket.IsCancelled ? (decimal.MinusOne * premiumPrice) : premiumPrice;
        }
    }
}
