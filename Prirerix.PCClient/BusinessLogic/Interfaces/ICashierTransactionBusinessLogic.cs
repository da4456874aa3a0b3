/*
 * Contract for cashier transactions of an organizer: listing with an optional date range, writing,
 * finding uncompleted ones and synchronizing them.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface ICashierTransactionBusinessLogic
    {
        IList<CashierTransaction> GetCashierTransactions(int organizerId, DateTime? fromDate = null, DateTime? toDate = null);

        Task InsertCashierTransaction(CashierTransaction cashierTransaction);

        Task UpdateCashierTransaction(CashierTransaction cashierTransaction);

        /// <summary>
        /// Delete is synchronous, while insert and update return a Task.
        /// </summary>
        void DeleteCashierTransaction(CashierTransaction cashierTransaction);

        IList<CashierTransaction> GetUnCompletedTransactionByOrganizerId(int organizerId);

        Task SynchronizeCashierTransaction(int organizerId);
    }
}
