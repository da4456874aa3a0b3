/*
 * Wraps the seat map tool's zone list in a BaseApiModel.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatMapToolZonesApiModel : BaseApiModel
	{
		public IList<SeatMapToolZoneItemApiModel> Zones { get; set; }
	}
}
