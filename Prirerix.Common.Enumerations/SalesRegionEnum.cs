namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Values 2 and 3 are absent. Only 1, 4 and 5 are explicit, and Süddeutschland through
	/// MetropolregionDeutschland count on from 5 as 6 to 10. Inserting a region between them
	/// renumbers the rest.
	/// </summary>
	public enum SalesRegionEnum
	{
		/// <summary>
		/// 1: Switzerland and rest of world
		/// </summary>
		SchweizUndRestDerWelt = 1,

		/// <summary>
		/// 4
		/// </summary>
		Berlin = 4,

		/// <summary>
		/// 5
		/// </summary>
		DeutschlandNRW = 5,

		/// <summary>
		/// 6
		/// </summary>
		Süddeutschland,

		/// <summary>
		/// 7
		/// </summary>
		Österreich,

		/// <summary>
		/// 8
		/// </summary>
		Holland,

		/// <summary>
		/// 9: Switzerland French-speaking
		/// </summary>
		SchweizRomand,

		/// <summary>
		/// 10: Germany metropolitan area
		/// </summary>
		MetropolregionDeutschland
	}
}
