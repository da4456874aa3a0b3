/*
 * Seat map tool entry built from a zone map through the base constructor, plus its Id.
 * AssignedEventIds stays null unless the caller sets it.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatMapToolItemApiModel : Prirerix.Common.ApiModels.Base.SeatMapApiModel
	{
		public int Id { get; set; }
		
		public IList<int> AssignedEventIds { get; set; }

		public SeatMapToolItemApiModel()
		{
		}

		public SeatMapToolItemApiModel(Model.ZoneMap zoneMap) : base(zoneMap)
		{
			Id = zoneMap.Id;
		}
	}

	/// <summary>
	/// Id and name pair for one zone, as listed by SeatMapToolZonesApiModel.
	/// </summary>
	public class SeatMapToolZoneItemApiModel
	{
		public int Id { get; set; }

		public string ZoneName { get; set; }
	}
}
