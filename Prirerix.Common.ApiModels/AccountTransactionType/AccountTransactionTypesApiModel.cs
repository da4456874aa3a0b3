/*
 * Wraps a list of transaction type entries in a response that derives from the shared base model.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.AccountTransactionType
{
	public class AccountTransactionTypesApiModel : BaseApiModel
	{
	    public IList<AccountTransactionTypeApiModel> TransactionTypes { get; set; }
	}
}
