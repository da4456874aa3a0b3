/*
 * Lists calculation statuses, each with a description key equal to its name in
 * EventCalculationStatusEnumDescriptions.
 */
using Prirerix.Common.Enumerations.Resources.EventCalculationStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum EventCalculationStatusEnum
    {
        [LocalizedDescriptionAttribute("Temporary", typeof(EventCalculationStatusEnumDescriptions))]
        Temporary = 1,
        [LocalizedDescriptionAttribute("Freeze", typeof(EventCalculationStatusEnumDescriptions))]
        Freeze = 2,
        /// <summary>
        /// Value 3 is unassigned, so ReadyForConfirm is 4 and numbering resumes at 5. An integer 3
        /// cast to this enum matches no member.
        /// </summary>
        [LocalizedDescriptionAttribute("ReadyForConfirm", typeof(EventCalculationStatusEnumDescriptions))]
        ReadyForConfirm = 4,
        [LocalizedDescriptionAttribute("ReadyForFreeze", typeof(EventCalculationStatusEnumDescriptions))]
        ReadyForFreeze = 5,
        [LocalizedDescriptionAttribute("Deleted", typeof(EventCalculationStatusEnumDescriptions))]
        Deleted = 6,
    }
}
