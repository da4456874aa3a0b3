/*
 * Enumerates the outcomes of trying to add a ticket. Success is 0 and every other member names a
 * check or limit that stopped the addition, such as per order, per event, per ticket type, per
 * promotion or per time slot. Each carries a LocalizedDescription key that is looked up in
 * AddTicketResultEnumDescriptions for its text.
 */
using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.AddTicketResultEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum AddTicketResultEnum
    {
        /// <summary>
        /// Success is the only zero value, so it is also what default(AddTicketResultEnum) yields.
        /// </summary>
        [LocalizedDescription("Success", typeof(AddTicketResultEnumDescriptions))]
        Success = 0,

        [LocalizedDescription("NoTicketTypesForThisEvent", typeof(AddTicketResultEnumDescriptions))]
        NoTicketTypesForThisEvent = 1,

        [LocalizedDescription("NoTicketTypeForThisEvent", typeof(AddTicketResultEnumDescriptions))]
        NoTicketTypeForThisEvent = 2,

        [LocalizedDescription("ReachedMaxTicketsProOrder", typeof(AddTicketResultEnumDescriptions))]
        ReachedMaxTicketsProOrder = 3,

        [LocalizedDescription("ReachedMaxTicketsProOrderOnTicketLevel", typeof(AddTicketResultEnumDescriptions))]
        ReachedMaxTicketsProOrderOnTicketLevel = 4,

        [LocalizedDescription("ReachedMaxTicketsOnEvent", typeof(AddTicketResultEnumDescriptions))]
        ReachedMaxTicketsOnEvent = 5,

        /// <summary>
        /// This member and the next two share the key PromotionalTicketsIncongruence, so all three
        /// show the same text while staying distinct values for code that compares them.
        /// </summary>
        [LocalizedDescription("PromotionalTicketsIncongruence", typeof(AddTicketResultEnumDescriptions))]
        PromotionTicketsIncongruence = 6,

        [LocalizedDescription("PromotionalTicketsIncongruence", typeof(AddTicketResultEnumDescriptions))]
        PromotionTicketAlreadyPresent = 7,

        [LocalizedDescription("PromotionalTicketsIncongruence", typeof(AddTicketResultEnumDescriptions))]
        PromotionNotApplicable = 8,

        [LocalizedDescription("ReachedMaxTicketsOnTicketType", typeof(AddTicketResultEnumDescriptions))]
        ReachedMaxTicketsOnTicketType = 9,

        [LocalizedDescription("ReachedMaxTicketsProPromotion", typeof(AddTicketResultEnumDescriptions))]
        ReachedMaxTicketsProPromotion = 10,

        [LocalizedDescription("AvailableWithOtherTicketType", typeof(AddTicketResultEnumDescriptions))]
        AvailableWithOtherTicketType = 11,

        [LocalizedDescription("AvailableWithOtherTicketTypeMaxReached", typeof(AddTicketResultEnumDescriptions))]
        AvailableWithOtherTicketTypeMaxReached = 12,

        [LocalizedDescription("TicketsEnded", typeof(AddTicketResultEnumDescriptions))]
        TicketsEnded = 13,

        [LocalizedDescription("Error", typeof(AddTicketResultEnumDescriptions))]
        Error = 14,

        /// <summary>
        /// ReachedMaxTicketsOnTimeSlot follows Error with 15; because every number is explicit,
        /// where a member is declared never changes its value.
        /// </summary>
        [LocalizedDescription("ReachedMaxTicketsOnTimeSlot", typeof(AddTicketResultEnumDescriptions))]
        ReachedMaxTicketsOnTimeSlot = 15,
    }
}
