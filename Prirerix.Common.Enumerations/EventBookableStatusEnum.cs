/*
 * Lists the bookability states of an event, each with a description key in
 * EventBookableStatusEnumDescriptions and a CSS class string. Every string starts with
 * ticket-availability and ticket-availability-eventlist and then adds one state class. Available
 * is 0, so a default value reads as Available.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.EventBookableStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum EventBookableStatusEnum
    {
        [LocalizedDescriptionAttribute("Available", typeof(EventBookableStatusEnumDescriptions))]
        [Css("ticket-availability ticket-availability-eventlist ticket-availability-available")]
        Available = 0,

        /// <summary>
        /// Uses the same description key and CSS as Available, so the two render identically and
        /// only the numeric value tells them apart.
        /// </summary>
        [LocalizedDescriptionAttribute("Available", typeof(EventBookableStatusEnumDescriptions))]
        [Css("ticket-availability ticket-availability-eventlist ticket-availability-available")]
        AvailableWithNoTickets = 1,

        /// <summary>
        /// PresaleIsOver and PresaleHasNotStarted share the additionalinfo class but keep separate
        /// description keys.
        /// </summary>
        [LocalizedDescriptionAttribute("PresaleIsOver", typeof(EventBookableStatusEnumDescriptions))]
        [Css("ticket-availability ticket-availability-eventlist ticket-availability-additionalinfo")]
        PresaleIsOver = 2,

        [LocalizedDescriptionAttribute("PresaleHasNotStarted", typeof(EventBookableStatusEnumDescriptions))]
        [Css("ticket-availability ticket-availability-eventlist ticket-availability-additionalinfo")]
        PresaleHasNotStarted = 3,

        [LocalizedDescriptionAttribute("SoldOut", typeof(EventBookableStatusEnumDescriptions))]
        [Css("ticket-availability ticket-availability-eventlist ticket-availability-soldout")]
        SoldOut = 4,

        [LocalizedDescriptionAttribute("AvailableOnlyAtBoxOffice", typeof(EventBookableStatusEnumDescriptions))]
        [Css("ticket-availability ticket-availability-eventlist ticket-availability-tickets-available-at-box-office")]
        AvailableOnlyAtBoxOffice = 5,
    }
}
