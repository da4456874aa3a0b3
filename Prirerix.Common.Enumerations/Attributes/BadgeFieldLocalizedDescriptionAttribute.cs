using System;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Attributes
{
    /// <summary>
    /// Localized description of a badge field. Each member of BadgeFieldEnum carries one next to
    /// its FieldType.
    /// Separate type so badge field descriptions can be found apart from other localized
    /// descriptions.
    /// </summary>
    public class BadgeFieldLocalizedDescriptionAttribute : LocalizedDescriptionAttribute
    {
        public BadgeFieldLocalizedDescriptionAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        { }
    }
}
