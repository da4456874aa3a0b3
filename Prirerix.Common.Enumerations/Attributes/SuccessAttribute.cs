/*
 * Marks a member with a boolean Valid flag that is fixed when the attribute is constructed.
 */
using System;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class SuccessAttribute : Attribute
    {
        public bool Valid { get; }

        public SuccessAttribute(bool valid)
        {
            Valid = valid;
        }
    }
}
