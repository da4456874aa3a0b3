namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Starts at 1, so the default 0 is not a valid alignment.
	/// </summary>
	public enum TextAlignmentEnum
	{
		/// <summary>
		/// 1
		/// </summary>
		Left = 1,

		/// <summary>
		/// 2
		/// </summary>
		Center = 2,

		/// <summary>
		/// 3
		/// </summary>
		Right = 3
	}
}
