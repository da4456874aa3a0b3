/*
 * Request that assigns one ticket type to many seats. Required rejects a null seat list but not an
 * empty one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class AddSeatTicketTypeApiModel
	{
		[Required]
		public List<int> SeatIds { get; set; }

		[Required]
		[Range(1, int.MaxValue)]
		public int TicketTypeId { get; set; }
	}
}
