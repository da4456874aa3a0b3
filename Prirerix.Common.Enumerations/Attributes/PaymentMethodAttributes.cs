/*
 * Attributes for payment methods: a code string, a group order, a per-method order and three
 * localized texts. The three text attributes only forward the resource key and type to
 * LocalizedDescriptionAttribute. Their separate types let reflection pick a member's name,
 * description or info text one at a time.
 */
using System;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class PaymentMethodCodeAttribute : Attribute
    {
        public string PaymentCode { get; }

        public PaymentMethodCodeAttribute(string code)
        {
            PaymentCode = code;
        }
    }

    public class PaymentMethodGroupOrderAttribute : Attribute
    {
        public int Order { get; }

        /// <summary>
        /// Unlike Order, this has a setter, so it can be supplied as a named argument in the
        /// attribute usage. It stays null when that argument is left out.
        /// </summary>
        public string EnumType { get; set; }

        public PaymentMethodGroupOrderAttribute(int order)
        {
            Order = order;
        }
    }

    public class PaymentMethodOrderAttribute : Attribute
    {
        public int Order { get; }

        public PaymentMethodOrderAttribute(int order)
        {
            Order = order;
        }
    }

    public class PaymentMethodLocalizedNameAttribute : LocalizedDescriptionAttribute
    {
        public PaymentMethodLocalizedNameAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }

    public class PaymentMethodLocalizedDescriptionAttribute : LocalizedDescriptionAttribute
    {
        public PaymentMethodLocalizedDescriptionAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }

    public class PaymentMethodLocalizedInfoAttribute : LocalizedDescriptionAttribute
    {
        public PaymentMethodLocalizedInfoAttribute(string resourceKey, Type resourceType)
            : base(resourceKey, resourceType)
        {
        }
    }
}
