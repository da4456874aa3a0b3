/*
 * Wraps a zone map shape zone. The base constructor maps its fields, then Id is copied from the
 * same entity.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatMapShapeZoneApiModel : Base.SeatMapShapeZoneApiModel
	{
		public int Id { get; set; }

		public SeatMapShapeZoneApiModel()
		{
		}

		public SeatMapShapeZoneApiModel(Model.ZonemapShapeZone zoneMapShapeZone) : base(zoneMapShapeZone)
		{
			Id = zoneMapShapeZone.Id;
		}
	}
}
