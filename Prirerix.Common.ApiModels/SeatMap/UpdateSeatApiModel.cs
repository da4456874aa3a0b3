/*
 * Edits an existing seat. It matches CreateSeatApiModel plus an Id of at least 1, and Name may not
 * be empty or whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class UpdateSeatApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int Id { get; set; }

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
