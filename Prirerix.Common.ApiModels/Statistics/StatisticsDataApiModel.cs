/*
 * Statistics rows plus MaxNumberOfTickets and TotalNumberOfData, which the caller sets rather than
 * deriving them from the list.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Statistics
{
	public class StatisticsDataApiModel
	{
		public IList<StatisticsDataItemApiModel> StatisticsDataList { get; set; }

		public int MaxNumberOfTickets { get; set; }

		public int TotalNumberOfData { get; set; }

	}
}
