/*
 * Serializable entity holding a dated record with a from-to period and counts of booked and
 * cancelled tickets.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketInsuranceExport : BaseEntity
    {
		public int Id { get; set; }
		public DateTime Date { get; set; }
		public DateTime PeriodFrom { get; set; }
		public DateTime PeriodTo { get; set; }
		public int BookedTicketsCount { get; set; }
		public int CancelledTicketsCount { get; set; }
	}
}
