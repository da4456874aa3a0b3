/*
 * Stores cashier transactions locally and forwards each one to the API when a connection exists.
 * Insert and update call the API first and leave HasToBeSynchronized true whenever the call is
 * skipped or fails: no connection, a non-positive returned id, a false update result, or no server
 * id. SynchronizeCashierTransaction later retries the organizer's flagged transactions, updating
 * those with a server id and creating the rest. Reads and deletes use only the local repository.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class CashierTransactionBusinessLogic : ICashierTransactionBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly ICashierTransactionRepository _cashierTransactionRepository;

    public CashierTransactionBusinessLogic(
        VellaTro vellaTro,
        ICashierTransactionRepository cashierTransactionRepository
        )
    {
        _vellaTro = vellaTro;
        _cashierTransactionRepository = cashierTransactionRepository;
    }

    public IList<CashierTransaction> GetCashierTransactions(int organizerId, DateTime? fromDate = null, DateTime? toDate = null)
    {
        return _cashierTransactionRepository.GetCashierTransactions(organizerId, fromDate, toDate);
    }

    public async Task InsertCashierTransaction(CashierTransaction cashierTransaction)
    {
        if (_vellaTro.HasConnectionToApi == true)
        {
            var cashierTransactionApiModel = cashierTransaction.MapCashierTransactionApiModel();
            var cashierTransactionId = await _vellaTro.CreateCashierTransaction(cashierTransactionApiModel);
            // A returned id of 0 or less counts as failure. The row is saved without a server id
            // and flagged, so the next synchronization creates it.
            if (cashierTransactionId > 0)
            {
                cashierTransaction.CashierTransactionId = cashierTransactionId;
                cashierTransaction.HasToBeSynchronized = false;
            }
            else
            {
                cashierTransaction.HasToBeSynchronized = true;
            }
        }
        else
        {
            cashierTransaction.HasToBeSynchronized = true;
        }
        _cashierTransactionRepository.InsertCashierTransaction(cashierTransaction);
        _cashierTransactionRepository.Commit();
    }

    public async Task UpdateCashierTransaction(CashierTransaction cashierTransaction)
    {
        if (_vellaTro.HasConnectionToApi == true)
        {
            // Without a server id there is nothing to update remotely; the row is flagged so
            // synchronization creates it instead.
            if (cashierTransaction.CashierTransactionId.HasValue == true)
            {
                var cashierTransactionApiModel = cashierTransaction.MapCashierTransactionApiModel();
                var modified = await _vellaTro.UpdateCashierTransaction(
                    cashierTransaction.CashierTransactionId.Value, cashierTransactionApiModel);
                // The API reports success as a bool; false keeps the row flagged for a later
                // retry.
                if (modified == true)
                {
                    cashierTransaction.HasToBeSynchronized = false;
                }
                else
                {
                    cashierTransaction.HasToBeSynchronized = true;
                }
            }
            else
            {
                cashierTransaction.HasToBeSynchronized = true;
            }
        }
        else
        {
            cashierTransaction.HasToBeSynchronized = true;
        }

        _cashierTransactionRepository.UpdateCashierTransaction(cashierTransaction);
        _cashierTransactionRepository.Commit();
    }

    /// <summary>
    /// Removes only the local row and makes no API call, so a copy already created on the server
    /// stays there.
    /// </summary>
    public void DeleteCashierTransaction(CashierTransaction cashierTransaction)
    {
        _cashierTransactionRepository.DeleteCashierTransaction(cashierTransaction);
        _cashierTransactionRepository.Commit();
    }

    public IList<CashierTransaction> GetUnCompletedTransactionByOrganizerId(int organizerId)
    {
        return _cashierTransactionRepository.GetUnCompletedTransactionByOrganizerId(organizerId);
    }

    public async Task SynchronizeCashierTransaction(int organizerId)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }
        var toSynchronize = _cashierTransactionRepository.GetTransactionsToSynchronize(organizerId);

        if (toSynchronize.Count < 1)
        {
            return;
        }

        // Each success is committed on its own, so work done before a later failure is kept. Rows
        // whose call fails keep their flag and are retried on the next run.
        foreach (var transaction in toSynchronize)
        {
            // Both a missing id and an id of 0 take the create path here.
            // UpdateCashierTransaction, by contrast, treats any present id, 0 included, as
            // server-known.
            if (transaction.CashierTransactionId.HasValue == true && transaction.CashierTransactionId > 0)
            {
                var cashierTransactionApiModel = transaction.MapCashierTransactionApiModel();
                if (await _vellaTro.UpdateCashierTransaction(
                        transaction.CashierTransactionId.Value, cashierTransactionApiModel) == true)
                {
                    transaction.HasToBeSynchronized = false;
                    _cashierTransactionRepository.UpdateCashierTransaction(transaction);
                    _cashierTransactionRepository.Commit();
                }
            }
            else
            {
                var cashierTransactionApiModel = transaction.MapCashierTransactionApiModel();
                var cashierTransactionId = await _vellaTro.CreateCashierTransaction(cashierTransactionApiModel);
                if (cashierTransactionId > 0)
                {
                    transaction.CashierTransactionId = cashierTransactionId;
                    transaction.HasToBeSynchronized = false;
                    _cashierTransactionRepository.UpdateCashierTransaction(transaction);
                    _cashierTransactionRepository.Commit();
                }
            }
        }
    }
}
