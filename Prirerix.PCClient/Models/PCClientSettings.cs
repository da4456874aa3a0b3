/*
 * Holds client options: language, which payment kinds are active, whether cashier check-in is
 * enforced, and, for the ticket-booking, guest-list and scan-list flows, an int per step meant to
 * hold a PcClientWorkFlowEnum value.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.PCClient.Models;

[Serializable]
public class PCClientSettings
{
    public int? LanguageId { get; set; }

    public bool? IsPaymentByCashActive { get; set; }

    public bool? IsPaymentByCreditcardActive { get; set; }

    public bool? IsPaymentByInvoiceActive { get; set; }

    public bool? EnforceCashierCheckIn { get; set; }

    /// <summary>
    /// EnumDataType checks the value against PcClientWorkFlowEnum only when DataAnnotations
    /// validation runs; a plain assignment accepts any int.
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
    /// The guest-list flow has no confirmation email entry, unlike ticket booking.
    /// </summary>
    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? GuestListMarkAsEntered { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? GuestListPrintReceipt { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? GuestListPrintTicket { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? GuestListPrintTicketPdf { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? GuestListPrintBadge { get; set; }

    /// <summary>
    /// The scan-list flow has four steps: no PDF print and no confirmation email entries.
    /// </summary>
    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? ScanListMarkAsEntered { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? ScanListPrintReceipt { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? ScanListPrintTicket { get; set; }

    [EnumDataType(typeof(PcClientWorkFlowEnum))]
    public int? ScanListPrintBadge { get; set; }
}
