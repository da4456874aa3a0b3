/*
 * Transfer shape of a cashier transaction: status, cash amounts, start and end times, station,
 * organizer, sequence number and a closure receipt text. The parameterless constructor leaves
 * every value at its default, while the second copies each field from a Model.CashierTransaction.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class CashierTransactionApiModel
    {
        public int Status { get; set; }

        public decimal CashIn { get; set; }

        public decimal? CashOut { get; set; }

        public decimal? CashBalance { get; set; }

        public decimal? TotalVouchersAmount { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// MaxLength is checked only when DataAnnotations validation runs, and the copying
        /// constructor neither truncates nor enforces it.
        /// </summary>
        [MaxLength(50)]
        public string Name { get; set; }

        [MaxLength(50)]
        public string StationId { get; set; }

        public int OrganizerId { get; set; }

        public int SequenceNumber { get; set; }

        public string PaytecClosureReceipt { get; set; }

        public CashierTransactionApiModel()
        {
        }

        /// <summary>
        /// No null guard precedes the first access, so a null cashierTransaction throws
        /// NullReferenceException.
        /// </summary>
        public CashierTransactionApiModel(Model.CashierTransaction cashierTransaction)
        {
            Status = cashierTransaction.Status;
            CashBalance = cashierTransaction.CashBalance;
            CashIn = cashierTransaction.CashIn;
            CashOut = cashierTransaction.CashOut;
            TotalVouchersAmount = cashierTransaction.TotalVouchersAmount;
            StartDate = cashierTransaction.StartDate;
            EndDate = cashierTransaction.EndDate;
            OrganizerId = cashierTransaction.OrganizerId;
            // A missing sequence number becomes 0, so a caller cannot tell it apart from a stored
            // 0.
            SequenceNumber = cashierTransaction.SequenceNumber.GetValueOrDefault();
            StationId = cashierTransaction.StationId;
            Name = cashierTransaction.Name;
            PaytecClosureReceipt = cashierTransaction.PaytecClosureReceipt;
        }
    }
}
