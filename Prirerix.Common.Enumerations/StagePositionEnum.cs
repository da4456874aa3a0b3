namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// The four sides run from 0 to 3 clockwise from Top. Center at 10 and NoZone at -1 sit outside
	/// that range, so arithmetic over the sides cannot reach them.
	/// </summary>
	public enum StagePositionEnum
	{
		/// <summary>
		/// 0
		/// </summary>
		Top = 0,

		/// <summary>
		/// 1
		/// </summary>
		Right = 1,

		/// <summary>
		/// 2
		/// </summary>
		Bottom = 2,

		/// <summary>
		/// 3
		/// </summary>
		Left = 3,

		/// <summary>
		/// 10
		/// </summary>
		Center = 10,

		/// <summary>
		/// -1
		/// </summary>
		NoZone = -1
	}
}
