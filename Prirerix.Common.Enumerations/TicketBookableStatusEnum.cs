/*
 * Lists the outcomes of checking whether a ticket can be booked. Each member has a
 * LocalizedDescription key in TicketBookableStatusEnumDescriptions equal to its member name.
 */
using Prirerix.Common.Enumerations.Resources.TicketBookableStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum TicketBookableStatusEnum
	{
		/// <summary>
		/// The values are implicit, 0 to 5 in declaration order, so Available is also
		/// default(TicketBookableStatusEnum). Inserting a member here would shift every later
		/// value.
		/// </summary>
		[LocalizedDescription("Available", typeof(TicketBookableStatusEnumDescriptions))]
		Available,

        [LocalizedDescription("SoldOut", typeof(TicketBookableStatusEnumDescriptions))]
        SoldOut,

        [LocalizedDescription("CurrentlyUnavailable", typeof(TicketBookableStatusEnumDescriptions))]
        CurrentlyUnavailable,

        [LocalizedDescription("AvailableWithOtherTicketType", typeof(TicketBookableStatusEnumDescriptions))]
        AvailableWithOtherTicketType,

        [LocalizedDescription("MaximumTicketNumberReached", typeof(TicketBookableStatusEnumDescriptions))]
        MaximumTicketNumberReached,

        [LocalizedDescription("TicketTypeNotActive", typeof(TicketBookableStatusEnumDescriptions))]
        TicketTypeNotActive
    }
}
