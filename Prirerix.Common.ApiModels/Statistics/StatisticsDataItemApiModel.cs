/*
 * Statistics for one item, with percentage properties rounded on each read.
 */
using System;

namespace Prirerix.Common.ApiModels.Statistics
{
	public class StatisticsDataItemApiModel
	{
		public int Id { get; set; }

		public int NumberOfTickets { get; set; }

		public int Entered { get; set; }

		public decimal Turnover { get; set; }

		public decimal PaidAmount { get; set; }

		public string Name { get; set; }

		public int MaximumTickets { get; set; }

		public decimal CapacityOfUtilization
		{
			get
			{
				// Rounded to two places but not capped: 1 ticket of 3 gives 33.33, and 5 of 4
				// gives 125.
				if (MaximumTickets <= 0)
					return 0;
				return Math.Round(((decimal)NumberOfTickets / (decimal)MaximumTickets) * 100, 2);
			}
		}
		
		public int NumberOfVisitsToEventDetailPage { get; set; }

		public int NumberOfCompletedOrders { get; set; }

		public decimal ConversionRate
		{
			get
			{
				// Same formula as the capacity, but capped at 100 and 0 when there are no visits.
				if (NumberOfVisitsToEventDetailPage <= 0)
					return 0;
				return Math.Min(Math.Round(((decimal)this.NumberOfCompletedOrders / (decimal)this.NumberOfVisitsToEventDetailPage) * 100, 2), 100);
			}
		}

	}
}
