namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// ShopTypeEnum is used for pasing additional params to GetMyEventsAndTicketsQuery.
	/// </summary>
	public enum ShopTypeEnum
	{
		/// <summary>
		/// 0
		/// </summary>
		RegularShop = 0,

		/// <summary>
		/// 1
		/// </summary>
		OrganizerShop,

		/// <summary>
		/// 2
		/// </summary>
		OrganizerShopEmbed,

		/// <summary>
		/// 3
		/// </summary>
		AffiliateShop,

		/// <summary>
		/// 4
		/// </summary>
		AffiliateShopEmbed
	}
}
