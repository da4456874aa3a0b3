/*
 * Gives scan entry statuses a localized name under their own attribute type, passing the key and
 * resource type to LocalizedDescriptionAttribute.
 */
using System;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class ScanEntryStatusLocalizedNameAttribute : LocalizedDescriptionAttribute
    {
        public ScanEntryStatusLocalizedNameAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }
}
