/*
 * Wraps a non-null list of SeatApiModel items.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatsApiModel
	{
		[Required]
		public IList<SeatApiModel> Seats { get; set; }
	}
}
