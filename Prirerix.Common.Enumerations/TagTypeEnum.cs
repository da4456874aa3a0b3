namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Starts at 1; Order is implicitly 2.
	/// </summary>
	public enum TagTypeEnum
	{
		/// <summary>
		/// 1
		/// </summary>
		Customer = 1,

		/// <summary>
		/// 2
		/// </summary>
		Order
	}
}
