/*
 * Id-and-description pair for a cashier transaction status, and a wrapper holding a list of them.
 * Neither constructor sets anything, so Id starts at 0 and Statuses stays null until a caller
 * assigns them.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.CashierTransactionStatus
{
    public class CashierTransactionStatusApiModel
    {
        #region Public properties

        public int Id { get; set; }
        public string Description { get; set; }

        #endregion Public properties

        #region Public constructors

        public CashierTransactionStatusApiModel()
        {
        }

        #endregion Public constructors
    }

    public class CashierTransactionStatusesApiModel
    {
        #region Public properties

        public System.Collections.Generic.IList<CashierTransactionStatusApiModel> Statuses { get; set; }

        #endregion Public properties

        #region Public constructors

        public CashierTransactionStatusesApiModel()
        {
        }

        #endregion Public constructors
    }
}
