/*
 * One insurance export row: Id, Date, a PeriodFrom to PeriodTo range, and counts of booked and
 * cancelled tickets.
 */
using System;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class TicketInsuranceExportApiModel
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public DateTime PeriodFrom { get; set; }
        public DateTime PeriodTo { get; set; }
        public int BookedTicketsCount { get; set; }
        public int CancelledTicketsCount { get; set; }
    }
}
