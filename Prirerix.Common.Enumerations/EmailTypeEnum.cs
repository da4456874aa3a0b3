/*
 * Numbers the kinds of e-mail, with Other as 0, so a default value reads as Other.
 */
using System;

namespace Prirerix.Common.Enumerations
{
    public enum EmailTypeEnum
    {
        Other = 0,
        OrderConfirmation = 1,
        OrderResend = 2,
        PaymentReminder = 3,
        RegistrationConfirmation = 4,
        SalesWarning = 5,
        TicketSold = 6,
        ManuallyDeleteOrder = 7,
        Exception = 8,
        PaymentConfirmation = 9,
        EventBannerFlyerReminder = 10,
        SalesJournalToPOS = 11,
        EventCalculation = 12,
        DatatransAutoSettlementToAdmin = 13,
        ScheduledTaskExecutionToAdmin = 14,
        /// <summary>
        /// Numbering skips 15, 16 and 20. These numbers are unassigned, so a cast from any of them
        /// yields a value with no name.
        /// </summary>
        NewsLetterSubscriptionAdmin = 17,
        PasswordReset = 18,
        GeneralInfoToAdmin = 19,
        NewsLetterDoubleOpt = 21,
        MarketingMail = 22,
        EventReadyMail = 23,
        ThankYouMail = 24,
        PrirerixInvitation = 25,
        CustomScheduledEmailExcelTicketFull = 26,
        LoginUserEmailConfirmation = 27,
        AppStatusChangedEmail = 28,
        InvoiceAndTicketsSend = 29
    }
}
