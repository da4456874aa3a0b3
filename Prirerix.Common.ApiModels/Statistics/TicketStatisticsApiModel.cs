/*
 * Ticket price total and quantity recorded for one date.
 */
using System;

namespace Prirerix.Common.ApiModels.Statistics
{
	public class TicketStatisticsApiModel
	{
		public DateTimeOffset Date { get; set; }

		public decimal TotalPriceAmount { get; set; }

		public int TotalTicketQuantity { get; set; }
	}
}
