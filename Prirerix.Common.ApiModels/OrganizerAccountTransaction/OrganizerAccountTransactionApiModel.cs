/*
 * Organizer account transaction built on Base.OrganizerAccountTransactionApiModel. The Model
 * constructor lets the base copy the shared fields and then sets only Id. Every field added here
 * keeps its default until the caller fills it, including the display texts, currency, VAT
 * percentage, the positive and negative amounts, the edit and delete flags and the child ids.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrganizerAccountTransaction
{
    public class OrganizerAccountTransactionApiModel : Base.OrganizerAccountTransactionApiModel
    {
        /// <summary>
        /// Range rejects 0, so a transaction without an id fails validation; Required adds nothing
        /// on a non-nullable int.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }
        public string TransactionTypeText { get; set; }
        public string CalculationStatus { get; set; }
        public string IsFrozenText { get; set; }
        public string Currency { get; set; }
        public decimal? VATPercentage { get; set; }
        public decimal? AmountPositive { get; set; }
        public decimal? AmountNegative { get; set; }
        public string ModifiedBy { get; set; }
        public bool IsEditable { get; set; }
        public bool IsDeletable { get; set; }
        public bool DeleteExistingDocument { get; set; }
        public string UploadedFileName { get; set; }
        /// <summary>
        /// Ids of related child transactions; the array stays null unless the caller sets it.
        /// </summary>
        public int[] ChildTransactions { get; set; }
        public decimal AmountWithVat { get; set; }

        public OrganizerAccountTransactionApiModel()
        {
        }

        public OrganizerAccountTransactionApiModel(Model.OrganizerAccountTransaction organizerAccountTransaction) : base(organizerAccountTransaction)
        {
            Id = organizerAccountTransaction.Id;
        }
    }
}
