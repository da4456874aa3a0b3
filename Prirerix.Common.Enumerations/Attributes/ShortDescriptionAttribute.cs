using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    /// <summary>
    /// Short description of an enum value.
    /// </summary>
    public class ShortDescriptionAttribute : Attribute
    {
        public string ShortDescription { get; }

        /// <summary>
        /// The text is stored as given. Null or empty is not rejected.
        /// </summary>
        public ShortDescriptionAttribute(string shortDescription)
        {
            ShortDescription = shortDescription;
        }
    }
}
