/*
 * Declares cashier transaction storage per organizer: date-filtered reads, single insert, update
 * and delete, a list of transactions to synchronize, and a list of uncompleted ones.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface ICashierTransactionRepository : IPcClientRepository
{
    /// <summary>
    /// Both date bounds are optional and default to null.
    /// </summary>
    IList<CashierTransaction> GetCashierTransactions(int organizerId, DateTime? fromDate = null,
        DateTime? toDate = null);

    void InsertCashierTransaction(CashierTransaction cashierTransaction);

    void UpdateCashierTransaction(CashierTransaction cashierTransaction);

    void DeleteCashierTransaction(CashierTransaction cashierTransaction);

    IList<CashierTransaction> GetTransactionsToSynchronize(int organizerId);
    
    IList<CashierTransaction> GetUnCompletedTransactionByOrganizerId(int organizerId);
}
