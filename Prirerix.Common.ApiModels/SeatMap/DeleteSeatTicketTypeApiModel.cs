/*
 * Removes one ticket type from several seats, with the same shape and checks as the add request.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class DeleteSeatTicketTypeApiModel
	{
		[Required]
		public List<int> SeatIds { get; set; }

		[Required]
		[Range(1, int.MaxValue)]
		public int TicketTypeId { get; set; }
	}
}
