/*
 * Holds a login user's PC client settings as nullable values: language, which payment methods are
 * active, a workflow choice for each ticket booking, guest list and scan list step, and whether
 * cashier check-in is enforced. When set, every workflow field must be a defined
 * PcClientWorkFlowEnum value. Null passes EnumDataType validation, so any field may be left out.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.LoginUserPCClientSettings
{
    public class PCClientSettingsApiModel
    {
        /// <summary>
        /// LanguageId has no range check, so any integer or null is accepted here.
        /// </summary>
        public int? LanguageId { get; set; }
        /// <summary>
        /// Each payment flag is nullable, so false and unset are separate states.
        /// </summary>
        public bool? IsPaymentByCashActive { get; set; }
        public bool? IsPaymentByCreditcardActive { get; set; }
        public bool? IsPaymentByInvoiceActive { get; set; }

        /// <summary>
        /// EnumDataType checks the int against the values the enum defines, so a number outside
        /// them fails validation.
        /// </summary>
        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? TicketBookingMarkAsEntered { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? TicketBookingPrintReceipt { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? TicketBookingPrintTicket { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? TicketBookingPrintTicketPdf { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? TicketBookingPrintBadge { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? TicketBookingConfirmationEmail { get; set; }

        /// <summary>
        /// Guest list steps drop the confirmation email of booking and add a combined
        /// print-badge-and-mark-as-entered choice.
        /// </summary>
        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? GuestListMarkAsEntered { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? GuestListPrintReceipt { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? GuestListPrintTicket { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? GuestListPrintBadge { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? GuestListPrintTicketPdf { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? GuestListPrintBadgeAndMarkAsEntered { get; set; }

        /// <summary>
        /// The scan list has four steps and, unlike the other two lists, no ticket PDF step.
        /// </summary>
        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? ScanListMarkAsEntered { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? ScanListPrintReceipt { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? ScanListPrintTicket { get; set; }

        [EnumDataType(typeof(PcClientWorkFlowEnum))]
        public int? ScanListPrintBadge { get; set; }

        public bool? EnforceCashierCheckIn { get; set; }

    }
}
