using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class CashierTransactionRepository : PcClientRepository, ICashierTransactionRepository
{
    public CashierTransactionRepository(PcClientDbContext dbContext)
        : base(dbContext)
    {
    }

    /// <summary>
    /// Returns at most the 30 newest transactions by Id, not by date. Both date bounds are
    /// inclusive and filter on StartDate; the "to" bound takes its whole day.
    /// </summary>
    public IList<CashierTransaction> GetCashierTransactions(int organizerId, DateTime? fromDate = null, DateTime? toDate = null)
    {
        var query = DbContext.CashierTransactions.AsNoTracking().Where(ct => ct.OrganizerId == organizerId);

        if (fromDate.HasValue)
        {
            query = query.Where(ct => ct.StartDate >= fromDate);
        }

        if (toDate.HasValue)
        {
            query = query.Where(ct => ct.StartDate < toDate.Value.Date.AddDays(1));
        }

        return query.OrderByDescending(ct => ct.Id)
            .Take(30)
            .ToList();
    }

    public void InsertCashierTransaction(CashierTransaction cashierTransaction)
    {
        Insert(cashierTransaction);
    }

    public void UpdateCashierTransaction(CashierTransaction cashierTransaction)
    {
        // Important: Switch off Change tracking, otherwise the settings of the io list triggers an SQLite Error,
        // because the row is loaded twice.
        var alreadyLoadedCashierTransaction = DbContext.CashierTransactions.FirstOrDefault(ct => ct.Id == cashierTransaction.Id);
        // When no row exists, Entry is called with null; the state is only changed for a loaded
        // row.
        var alreadyLoadedEntry = DbContext.Entry(alreadyLoadedCashierTransaction);
        if (alreadyLoadedEntry != null)
        {
            // Detaching the instance just loaded lets Update attach the caller's instance with the
            // same key without a duplicate-tracking error.
            alreadyLoadedEntry.State = EntityState.Detached;
        }

        Update(cashierTransaction);
    }

    public void DeleteCashierTransaction(CashierTransaction cashierTransaction)
    {
        Delete(cashierTransaction);
    }

    /// <summary>
    /// The condition reduces to Status != 3, since status 0 already satisfies it. Results are
    /// untracked, so edits need an explicit update.
    /// </summary>
    public IList<CashierTransaction> GetUnCompletedTransactionByOrganizerId(int organizerId)
    {
        return DbContext.CashierTransactions.AsNoTracking().Where(ct => ct.OrganizerId == organizerId)
            .Where(ct => ct.Status == 0 || ct.Status != (int)CashierTransactionStatusEnum.Completed).ToList();
    }

   /// <summary>
   /// Untracked results; clearing the sync flag requires passing each item back through
   /// UpdateCashierTransaction.
   /// </summary>
   public IList<CashierTransaction> GetTransactionsToSynchronize(int organizerId)
   {
      return DbContext.CashierTransactions.AsNoTracking().Where(ct => ct.OrganizerId == organizerId && ct.HasToBeSynchronized).ToList();
   }
}
