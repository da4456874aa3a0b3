/*
 * Holds a list of transactions plus a separately set total count, which nothing here ties to the
 * list's length.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerAccountTransaction
{
    public class OrganizerAccountTransactionsApiModel
    {
        public IList<OrganizerAccountTransactionApiModel> OrganizerAccountTransactions { get; set; }
        public int TotalNumberOfOrganizerAccountTransactions { get; set; }
    }
}
