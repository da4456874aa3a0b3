/*
 * Seat map tool list plus a count that is set on its own and not derived from SeatMaps.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatMapToolApiModel : BaseApiModel
	{
		public IList<SeatMapToolItemApiModel> SeatMaps { get; set; }

		public int NumberOfSeatMapToolItems { get; set; }
	}
}
