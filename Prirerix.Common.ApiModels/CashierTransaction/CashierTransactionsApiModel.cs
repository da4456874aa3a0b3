/*
 * Wraps a list of cashier transactions. The constructor does not create the list, so it stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.CashierTransaction
{
    public class CashierTransactionsApiModel
    {
        #region Public properties

        public IList<CashierTransactionApiModel> CashierTransactions { get; set; }

        #endregion Public properties

        #region Public constructors

        public CashierTransactionsApiModel()
        {
        }

        #endregion Public constructors
    }
}
