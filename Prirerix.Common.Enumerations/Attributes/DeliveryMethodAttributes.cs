/*
 * Attributes that mark delivery methods with a string code, a sort order and three localized
 * texts. The three text attributes only pass the resource key and type on to
 * LocalizedDescriptionAttribute. Because they are separate types, reflection can read a member's
 * name, description and info text apart from one another.
 */
using System;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class DeliveryMethodCodeAttribute : Attribute
    {
        public string DeliveryMethodCode { get; }

        public DeliveryMethodCodeAttribute(string code)
        {
            DeliveryMethodCode = code;
        }
    }

    /// <summary>
    /// Order is stored exactly as given. Nothing here checks its range or that it is unique, so any
    /// sorting by it depends on the values put on the members.
    /// </summary>
    public class DeliveryMethodOrderAttribute : Attribute
    {
        public int Order { get; }

        public DeliveryMethodOrderAttribute(int order)
        {
            Order = order;
        }
    }

    public class DeliveryMethodLocalizedNameAttribute : LocalizedDescriptionAttribute
    {
        public DeliveryMethodLocalizedNameAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }

    public class DeliveryMethodLocalizedDescriptionAttribute : LocalizedDescriptionAttribute
    {
        public DeliveryMethodLocalizedDescriptionAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }

    public class DeliveryMethodLocalizedInfoAttribute : LocalizedDescriptionAttribute
    {
        public DeliveryMethodLocalizedInfoAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }
}
