/*
 * Batch of seat moves. Required rejects only a null list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatsCoordinatesApiModel
	{
		[Required]
		public IList<SeatCoordinatesApiModel> SeatsCoordinates { get; set; }
	}
}
