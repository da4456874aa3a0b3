/*
 * Returns the localized description of a RevenueGroupEnum value from its
 * LocalizedDescriptionAttribute, or the plain member name when the member has none.
 */
using System;
using System.Linq;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class RevenueGroupEnumExtension
    {
        public static string GetDescription(this RevenueGroupEnum revenueGroup)
        {
            var memInfo = revenueGroup.GetType().GetMember(revenueGroup.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                var attributes = memInfo[0].GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false);
                if (attributes != null && attributes.Count() > 0)
                {
                    // Only the first matching attribute is used. A value that no member defines
                    // skips this branch and gets null from the last line.
                    return ((LocalizedDescriptionAttribute)attributes.ElementAt(0)).Description;
                }
            }
            return Enum.GetName(typeof(RevenueGroupEnum), revenueGroup);
        }
    }
}
