/*
 * Sets one status for several seats of an event. EnumDataType rejects a SeatStatus value that is
 * not defined in SeatStatusEnum.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatStatusApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int EventId { get; set; }

		[Required]
		public IList<int> SeatIds { get; set; }

		[Required]
		[EnumDataType(typeof(SeatStatusEnum))]
		public SeatStatusEnum SeatStatus { get; set; }
	}
}
