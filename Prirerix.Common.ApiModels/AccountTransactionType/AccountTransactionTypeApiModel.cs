/*
 * Holds a transaction type's numeric identifier and display name as plain data.
 */
namespace Prirerix.Common.ApiModels.AccountTransactionType
{
    public class AccountTransactionTypeApiModel
    {
        public string Name { get; set; }
        public int Id { get; set; }
    } 
}
