/*
 * Numbers the ticket layout templates. Each member has a LocalizedDescription key equal to its
 * exact member name, including the lower-case first letters.
 */
using Prirerix.Common.Enumerations.Resources.TicketTemplateEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum TicketTemplateEnum
	{
		[LocalizedDescription("newStandardTop", typeof(TicketTemplateEnumDescriptions))]
		newStandardTop = 1,

        [LocalizedDescription("newStandardBottom", typeof(TicketTemplateEnumDescriptions))]
        newStandardBottom = 2,

        [LocalizedDescription("Lausanne", typeof(TicketTemplateEnumDescriptions))]
        Lausanne = 3,

        [LocalizedDescription("standardPrintAndFold", typeof(TicketTemplateEnumDescriptions))]
        standardPrintAndFold = 4,

        [LocalizedDescription("standardPromoVoucher", typeof(TicketTemplateEnumDescriptions))]
        standardPromoVoucher = 5,

        /// <summary>
        /// Values jump from 5 to 70 and then 131, so the set is not a continuous range; a numeric
        /// loop from 1 would pass through undefined values, and 0 is no member.
        /// </summary>
        [LocalizedDescription("newStandardTopWithoutLogo", typeof(TicketTemplateEnumDescriptions))]
        newStandardTopWithoutLogo = 70,

        [LocalizedDescription("newStandardAdvancedQuerie", typeof(TicketTemplateEnumDescriptions))]
        newStandardAdvancedQuerie = 131
    }
}
