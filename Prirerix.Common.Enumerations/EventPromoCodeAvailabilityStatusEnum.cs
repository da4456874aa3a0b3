/*
 * Lists promo code availability states numbered 0 to 4, with description keys in
 * PromoCodeAvailabilityStatusEnumDescriptions. Available is 0, so a default value means Available.
 */
using Prirerix.Common.Enumerations.Resources.PromoCodeAvailabilityStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum EventPromoCodeAvailabilityStatusEnum
    {
        [LocalizedDescriptionAttribute("Available", typeof(PromoCodeAvailabilityStatusEnumDescriptions))]
        Available = 0,

        /// <summary>
        /// EventSoldOut, PresaleOver and TicketsOnlyAtBoxOffice mirror SoldOut, PresaleIsOver and
        /// AvailableOnlyAtBoxOffice in EventBookableStatusEnum, but with different numbers, so a
        /// cast between the two enums mismatches states.
        /// </summary>
        [LocalizedDescriptionAttribute("EventSoldOut", typeof(PromoCodeAvailabilityStatusEnumDescriptions))]
        EventSoldOut = 1,

        [LocalizedDescriptionAttribute("PresaleOver", typeof(PromoCodeAvailabilityStatusEnumDescriptions))]
        PresaleOver = 2,

        [LocalizedDescriptionAttribute("TicketsOnlyAtBoxOffice", typeof(PromoCodeAvailabilityStatusEnumDescriptions))]
        TicketsOnlyAtBoxOffice = 3,

        [LocalizedDescriptionAttribute("NoPromoCode", typeof(PromoCodeAvailabilityStatusEnumDescriptions))]
        NoPromoCode = 4
    }
}
