/*
 * Gives scan statuses a localized name under their own attribute type, passing the key and
 * resource type to LocalizedDescriptionAttribute.
 */
using System;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class ScanStatusLocalizedNameAttribute : LocalizedDescriptionAttribute
    {
        public ScanStatusLocalizedNameAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }
}
