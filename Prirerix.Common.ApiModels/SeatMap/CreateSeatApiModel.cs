/*
 * Input for creating one seat in a row. Only RowId and Name are really constrained, because
 * Required never fails on an int.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class CreateSeatApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int RowId { get; set; }

		[Required(AllowEmptyStrings = false)]
		public string Name { get; set; }

		[Required]
		public int Position { get; set; }
		[Required]

		public int X { get; set; }
		[Required]

		public int Y { get; set; }
		[Required]

		public int Status { get; set; }
	}
}
