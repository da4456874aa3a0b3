/*
 * Two explicit codes, 1 and 2; the default 0 names no member.
 */
namespace Prirerix.Common.Enumerations
{
	public enum ThirdPartyAppEventNameTypeEnum
	{
		PrirerixTicketSale = 1,

		PrirerixTicketSaleWithEventDateAndTime = 2
	}
}
