/*
 * Three cashier transaction statuses numbered 1 to 3: CheckedIn, CountingCash and Completed. Each
 * is labelled through a LocalizedDescription key in CashierTransactionStatusEnumDescriptions.
 */
using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.CashierTransactionStatusEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum CashierTransactionStatusEnum
    {
        /// <summary>
        /// No member is 0, so default(CashierTransactionStatusEnum) is not a named status.
        /// </summary>
        [LocalizedDescription("CheckedIn", typeof(CashierTransactionStatusEnumDescriptions))]
        CheckedIn = 1,

        [LocalizedDescription("CountingCash", typeof(CashierTransactionStatusEnumDescriptions))]
        CountingCash = 2,

        [LocalizedDescription("Completed", typeof(CashierTransactionStatusEnumDescriptions))]
        Completed = 3
    }
}
