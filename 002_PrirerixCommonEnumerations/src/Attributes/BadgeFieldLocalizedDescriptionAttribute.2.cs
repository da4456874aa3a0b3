using Prirerix.Common.Utilities.Enumerations.Attributes;
using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    /// <summary>
    /// Localized description of a badge field. Each member of BadgeFieldEnum carries one next to
    /// its FieldType.
    /// </summary>
    public class BadgeFieldLocalizedDescriptionAttribute : LocalizedDescriptionAttribute
    {
        public BadgeFieldLocalizedDescriptionAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }
}
