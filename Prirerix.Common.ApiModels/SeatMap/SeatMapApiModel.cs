/*
 * Seat map model that extends the base one with an Id taken from the zone map. The constructor
 * does not set ImageUrl, and Range rejects an Id of 0.
 */
using Prirerix.Common.ApiModels.Base;
using System;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatMapApiModel : Base.SeatMapApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int Id { get; set; }

		public string ImageUrl { get; set; }


		public SeatMapApiModel()
		{
		}

		public SeatMapApiModel(Model.ZoneMap zoneMap) : base(zoneMap)
		{
			Id = zoneMap.Id;
		}
	}
}
