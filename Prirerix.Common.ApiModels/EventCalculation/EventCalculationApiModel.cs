/*
 * Account transaction listing. The container holds the items, a separate item count and an overall
 * balance. Each item records a date, event, remark, transaction type as a number and a name,
 * signed amounts split into plus and minus columns, the running balance, and flags for the
 * downloads it offers.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.EventCalculation
{
    public class EventCalculationApiModel : BaseApiModel
    {
        public IList<EventCalculationItemApiModel> EventCalculations { get; set; }
        public int NumberOfEventCalculationItems { get; set; }
        /// <summary>
        /// Supplied by whoever fills the model; it is not summed from the items here.
        /// </summary>
        public decimal BalanceOfOrganizerAccountTransaction { get; set; }
    }

    public class EventCalculationItemApiModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so an item may have no transaction date.
        /// </summary>
        public DateTimeOffset? TransactionDate { get; set; }
        public string EventName { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// TransactionType holds the numeric code and TransactionTypeName its display text; the two
        /// are filled separately and nothing links them here.
        /// </summary>
        public int TransactionType { get; set; }
        public string TransactionTypeName { get; set; }
        /// <summary>
        /// Amounts are split into two decimal columns instead of one signed value, so a credit and
        /// a debit are told apart by which column is set.
        /// </summary>
        public decimal AmountPlus { get; set; }
        public decimal AmountMinus { get; set; }
        public decimal CurrentBalance { get; set; }
        public int OrganizerAccountId { get; set; }
        public bool CanDownloadPdf { get; set; }
        public bool CanDownloadDocument { get; set; }
    }
}
