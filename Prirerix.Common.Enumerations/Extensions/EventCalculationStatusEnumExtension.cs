/*
 * Gives an EventCalculationStatusEnum value its localized description, read from the member's
 * LocalizedDescriptionAttribute, and falls back to the member name when the member has none.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class EventCalculationStatusEnumExtension
    {
        public static string GetDescription(this EventCalculationStatusEnum eventCalculationStatus)
        {
            var memInfo = eventCalculationStatus.GetType().GetMember(eventCalculationStatus.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                var attributes = memInfo[0].GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false);
                if (attributes != null && attributes.Count() > 0)
                {
                    return ((LocalizedDescriptionAttribute)attributes.ElementAt(0)).Description;
                }
            }
            // Fallback for a member without that attribute. For a value no member defines,
            // GetMember finds nothing and Enum.GetName returns null.
            return Enum.GetName(typeof(EventCalculationStatusEnum), eventCalculationStatus);
        }
    }
}
