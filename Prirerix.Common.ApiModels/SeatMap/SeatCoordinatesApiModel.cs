/*
 * Moves one seat. Id must be at least 1, while the Range on PosX and PosY admits every int,
 * negatives included.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatCoordinatesApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int Id { get; set; }

		[Required]
		[Range(int.MinValue, int.MaxValue)]
		public int PosX { get; set; }

		[Required]
		[Range(int.MinValue, int.MaxValue)]
		public int PosY { get; set; }
	}
}
