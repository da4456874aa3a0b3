/*
 * Maps a cashier transaction between the CashierTransaction entity and its view model in both
 * directions. Going to the view model, a missing CashOut becomes -1 and the dates also get
 * "dd.MM.yyyy HH:mm" text copies. Coming back, a negative CashOut becomes null and a null
 * StartDate keeps the entity's value. Every view model setter notifies, so a mapping pass raises
 * one change per property and marks IsModelChanged while a handler is attached.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Cashier;

namespace Prirerix.PCClient.ViewModels.Extensions.Cashier
{
    public static class CashierViewModelExtenstion
    {
        public static void MapCashierTransaction(this CashierTransactionViewModel cashierTransactionViewModel, CashierTransaction cashierTransaction)
        {
            cashierTransactionViewModel.Id = cashierTransaction.Id;
            cashierTransactionViewModel.CashierTransactionId = cashierTransaction.CashierTransactionId;
            cashierTransactionViewModel.Status = cashierTransaction.Status;
            cashierTransactionViewModel.CashIn = cashierTransaction.CashIn;
            // -1 marks an absent cash out amount, and the reverse mapping turns it back into null.
            cashierTransactionViewModel.CashOut = cashierTransaction.CashOut ?? -1;
            cashierTransactionViewModel.CashBalance = cashierTransaction.CashBalance;
            cashierTransactionViewModel.TotalVouchersAmount = cashierTransaction.TotalVouchersAmount;
            cashierTransactionViewModel.StartDate = cashierTransaction.StartDate;
            cashierTransactionViewModel.EndDate = cashierTransaction.EndDate;
            cashierTransactionViewModel.Name = cashierTransaction.Name;
            cashierTransactionViewModel.StationId = cashierTransaction.StationId;
            // EndDateText is null when EndDate is null, while StartDate always has a value, so
            // StartDateText is always filled.
            cashierTransactionViewModel.EndDateText = cashierTransaction.EndDate?.ToString("dd.MM.yyyy HH:mm");
            cashierTransactionViewModel.StartDateText = cashierTransaction.StartDate.ToString("dd.MM.yyyy HH:mm");
            cashierTransactionViewModel.OrganizerId = cashierTransaction.OrganizerId;            
            cashierTransactionViewModel.SequenceNumber = cashierTransaction.SequenceNumber;
            
        }

        /// <summary>
        /// Reverse of MapCashierTransaction; a CashOut of -1 ("not yet set") is stored as null.
        /// Id, LoginUserId and LoginUserName stay as they are on the entity.
        /// </summary>
        public static void MapCashierTransactionViewModel(this CashierTransaction cashierTransaction, CashierTransactionViewModel cashierTransactionViewModel)
        {
            cashierTransaction.CashierTransactionId = cashierTransactionViewModel.CashierTransactionId;
            cashierTransaction.Status = cashierTransactionViewModel.Status;
            cashierTransaction.CashIn = cashierTransactionViewModel.CashIn;
            // Any negative value counts as absent: -1 and -0.5 both store null, while 0 is kept as
            // a real amount.
            cashierTransaction.CashOut = cashierTransactionViewModel.CashOut < 0 ? null : cashierTransactionViewModel.CashOut;
            cashierTransaction.CashBalance = cashierTransactionViewModel.CashBalance;
            cashierTransaction.TotalVouchersAmount = cashierTransactionViewModel.TotalVouchersAmount;
            // A null StartDate in the view model keeps the entity's current start date instead of
            // clearing it.
            cashierTransaction.StartDate = cashierTransactionViewModel.StartDate ?? cashierTransaction.StartDate;
            cashierTransaction.EndDate = cashierTransactionViewModel.EndDate;
            cashierTransaction.Name = cashierTransactionViewModel.Name;
            cashierTransaction.StationId = cashierTransactionViewModel.StationId;
            cashierTransaction.OrganizerId = cashierTransactionViewModel.OrganizerId;
            cashierTransaction.SequenceNumber = cashierTransactionViewModel.SequenceNumber;
        }
    }
}
