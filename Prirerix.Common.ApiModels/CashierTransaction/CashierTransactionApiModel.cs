/*
 * Extends the base cashier transaction shape with an id and audit fields, and defines a separate
 * flat set of receipt totals. The copying constructor lets the base copy the shared fields and
 * then sets only Id. CreatedDate, ModifiedDate and ModifiedBy stay at their defaults unless a
 * caller assigns them.
 */
using System;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.CashierTransaction
{
    public class CashierTransactionApiModel : Base.CashierTransactionApiModel
    {
        #region Public properties

        public int Id { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }

        public int ModifiedBy { get; set; }

        #endregion Public properties

        #region Public constructors

        public CashierTransactionApiModel()
        {
        }

        public CashierTransactionApiModel(Model.CashierTransaction cashierTransaction) : base(cashierTransaction)
        {
            Id = cashierTransaction.Id;
        }

        #endregion Public constructors
    }

    /// <summary>
    /// Counts and amounts per payment kind for a cashier receipt. Nothing here fills them, so every
    /// total starts at 0 until assigned.
    /// </summary>
    public class CashierTransactionReceiptApiModel
    {
        public int TotalOrganizerCancelledTickets { get; set; }

        public decimal TotalOrganizerCancelledTicketsAmount { get; set; }

        public int TotalFreeTickets { get; set; }

        public int TotalInvoiceTickets { get; set; }

        public decimal TotalInvoiceTicketsAmount { get; set; }

        public int TotalCreditCardOnSiteTickets { get; set; }

        public decimal TotalCreditCardOnSiteTicketsAmount { get; set; }

        public int TotalCashPaymentTickets { get; set; }

        public decimal TotalCashPaymentTicketsAmount { get; set; }

        public decimal TotalVouchersAmount { get; set; }

        public decimal TotalSoldTicketsVouchersAmount { get; set; }

        public decimal TotalSoldVouchersAmount { get; set; }
    }
}
