/*
 * Turns a local CashierTransaction into a new CashierTransactionApiModel by copying its status,
 * cash totals, voucher total, start and end dates, name, station, organizer and sequence number
 * one for one.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class CashierTransactionApiModelExtensions
    {
        /// <summary>
        /// The source object is not modified. A null argument throws NullReferenceException when
        /// the first property is read.
        /// </summary>
        public static CashierTransactionApiModel MapCashierTransactionApiModel(
            this CashierTransaction cashierTransaction
        )
        {
            return new CashierTransactionApiModel()
            {
                Status = cashierTransaction.Status,
                CashIn = cashierTransaction.CashIn,
                CashOut = cashierTransaction.CashOut,
                CashBalance = cashierTransaction.CashBalance,
                TotalVouchersAmount = cashierTransaction.TotalVouchersAmount,
                StartDate = cashierTransaction.StartDate,
                EndDate = cashierTransaction.EndDate,
                Name = cashierTransaction.Name,
                StationId = cashierTransaction.StationId,
                OrganizerId = cashierTransaction.OrganizerId,
                SequenceNumber = cashierTransaction.SequenceNumber
            };
        }
    }
}
