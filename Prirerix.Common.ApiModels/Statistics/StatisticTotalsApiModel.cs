/*
 * Statistic totals with two percentage properties computed on each read.
 */
using System;

namespace Prirerix.Common.ApiModels.Statistics
{
	public class StatisticTotalsApiModel
	{
		public int TotalSoldTickets { get; set; }

		public int TotalAvailableTickets { get; set; }

		public decimal TotalPaidAmount { get; set; }

		public int TotalEnteredTickets { get; set; }

		public decimal TotalTurnOver { get; set; }

		public decimal CapacityOfUtilization
		{
			get
			{
				// Zero or negative availability yields 0. Otherwise the value is neither rounded
				// nor capped, e.g. 150 sold of 200 gives 75.
				if (TotalAvailableTickets <= 0)
					return 0;
				return ((decimal)TotalSoldTickets / (decimal)TotalAvailableTickets) * 100;
			}
		}

		public int TotalCompletedOrders { get; set; }

		public int TotalVisitsToEventDetailPage { get; set; }

		public decimal AverageConversionRate
		{
			get
			{
				// Rounded to two places and capped at 100, e.g. 3 orders from 400 visits give
				// 0.75.
				if (TotalVisitsToEventDetailPage <= 0)
					return 0;
				return Math.Min(Math.Round(((decimal)this.TotalCompletedOrders / (decimal)this.TotalVisitsToEventDetailPage) * 100, 2), 100);
			}
		}
	}
}
