/*
 * Lists account transaction kinds, each with an explicit number and a LocalizedDescription whose
 * resource key equals the member name, read from AccountTransactionTypeEnumDescriptions for the
 * display text.
 */
using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.AccountTransactionTypeEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum AccountTransactionTypeEnum
    {
        /// <summary>
        /// No member is 0, so default(AccountTransactionTypeEnum) matches no named kind.
        /// </summary>
        [LocalizedDescription("EventBilling", typeof(AccountTransactionTypeEnumDescriptions))]
        EventBilling = 1,

        [LocalizedDescription("PaymentPRIRERIX", typeof(AccountTransactionTypeEnumDescriptions))]
        PaymentPRIRERIX = 2,

        [LocalizedDescription("Correction", typeof(AccountTransactionTypeEnumDescriptions))]
        Correction = 3,

        [LocalizedDescription("PaymentOrganizer", typeof(AccountTransactionTypeEnumDescriptions))]
        PaymentOrganizer = 4,

        /// <summary>
        /// The numbers skip from 4 to 6, so a 5 converts to an unnamed value.
        /// </summary>
        [LocalizedDescription("AdvancePayment", typeof(AccountTransactionTypeEnumDescriptions))]
        AdvancePayment = 6,

        [LocalizedDescription("Fee", typeof(AccountTransactionTypeEnumDescriptions))]
        Fee = 7,

        [LocalizedDescription("Credit", typeof(AccountTransactionTypeEnumDescriptions))]
        Credit = 8,
    }
}
