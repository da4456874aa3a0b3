/*
 * Event data holding the total, paid and balance amounts of a cash payment as settable decimal
 * properties.
 */
using System;

namespace Prirerix.PCClient.Views.PCClientEventArgs
{
    public class CashPaymentEventArgs : EventArgs
    {
        public decimal TotalAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public decimal BalanceAmount { get; set; }

        /// <summary>
        /// Stores each amount as given, without checking it or deriving it from the others.
        /// </summary>
        public CashPaymentEventArgs(decimal totalAmount, decimal paidAmount, decimal balanceAmount)
        {
            TotalAmount = totalAmount;
            PaidAmount = paidAmount;
            BalanceAmount = balanceAmount;
        }
    }
}
