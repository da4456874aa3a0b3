/*
 * Binds each seatmap shape to an SVG icon file name through SeatmapShapeIconAttribute. The names
 * are plain strings, so the compiler does not check that a matching file exists or that the
 * spelling is right.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// ArrowDown is fixed at 1 and the other eighteen members count up implicitly to 19, matching
	/// the summaries. The members come in groups: four arrows, chair full and outline, a
	/// wheelchair, four plants, then full and outline pairs for circle, rectangle, square and
	/// triangle. Adding a member anywhere but the end renumbers everything after it.
	/// </summary>
	public enum SeatmapShapeEnum
	{
		/// <summary>
		/// 1
		/// </summary>
		[SeatmapShapeIconAttribute("arrow_down.svg")]
		ArrowDown = 1,

		/// <summary>
		/// 2
		/// </summary>
		[SeatmapShapeIconAttribute("arrow_left.svg")]
		ArrowLeft,

		/// <summary>
		/// 3
		/// </summary>
		[SeatmapShapeIconAttribute("arrow_right.svg")]
		ArrowRight,

		/// <summary>
		/// 4
		/// </summary>
		[SeatmapShapeIconAttribute("arrow_up.svg")]
		ArrowUp,

		/// <summary>
		/// 5
		/// </summary>
		[SeatmapShapeIconAttribute("chair_full.svg")]
		ChairFull,

		/// <summary>
		/// 6
		/// </summary>
		[SeatmapShapeIconAttribute("chair_outline.svg")]
		ChairOutline,

		/// <summary>
		/// 7
		/// </summary>
		[SeatmapShapeIconAttribute("wheelchair.svg")]
		Wheelchair,

		/// <summary>
		/// 8
		/// </summary>
		[SeatmapShapeIconAttribute("plant1.svg")]
		Plant1,

		/// <summary>
		/// 9
		/// </summary>
		[SeatmapShapeIconAttribute("plant2.svg")]
		Plant2,

		/// <summary>
		/// 10
		/// </summary>
		[SeatmapShapeIconAttribute("plant3.svg")]
		Plant3,

		/// <summary>
		/// 11
		/// </summary>
		[SeatmapShapeIconAttribute("plant4.svg")]
		Plant4,

		/// <summary>
		/// 12
		/// </summary>
		[SeatmapShapeIconAttribute("circle_full.svg")]
		CircleFull,

		/// <summary>
		/// 13
		/// </summary>
		[SeatmapShapeIconAttribute("circle_outline.svg")]
		CircleOutline,

		/// <summary>
		/// 14
		/// </summary>
		[SeatmapShapeIconAttribute("rectangle_full.svg")]
		RectangleFull,

		/// <summary>
		/// 15
		/// </summary>
		[SeatmapShapeIconAttribute("rectangle_outline.svg")]
		RectangleOutline,

		/// <summary>
		/// 16
		/// </summary>
		[SeatmapShapeIconAttribute("square_full.svg")]
		SquareFull,

		/// <summary>
		/// 17
		/// </summary>
		[SeatmapShapeIconAttribute("square_outline.svg")]
		SquareOutline,

		/// <summary>
		/// 18
		/// </summary>
		[SeatmapShapeIconAttribute("triangle_full.svg")]
		TriangleFull,

		/// <summary>
		/// 19
		/// </summary>
		[SeatmapShapeIconAttribute("triangle_outline.svg")]
		TriangleOutline
	}
}
