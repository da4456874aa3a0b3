namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// NotDefined is -1, so the default value 0 matches no tenant.
	/// </summary>
	public enum TenantEnum
	{
		/// <summary>
		/// -1
		/// </summary>
		NotDefined = -1,

		/// <summary>
		/// 1
		/// </summary>
		Prirerix = 1,

		/// <summary>
		/// 2
		/// </summary>
		TeldeVan = 2
	}
}
