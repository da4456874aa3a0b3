/*
 * Selects the transactions to confirm and whether to add a payment from Prirerix.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerEventCalculate
{
    public class OrganizerEventCalculateConfirmApiModel
    {
        public bool AddPaymentFromPrirerix { get; set; }
        public List<int> TransactionIdsToConfirm { get; set; }
    }
}
