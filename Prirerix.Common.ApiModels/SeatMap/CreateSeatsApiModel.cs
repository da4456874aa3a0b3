/*
 * Creates a batch of seats in one zone. ZoneId must be at least 1, and Seats must not be null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class CreateSeatsApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int ZoneId { get; set; }

		[Required]
		public IList<SeatApiModel> Seats { get; set; }
	}
}
