using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    /// <summary>
    /// Attaches a CSS class name to a member.
    /// </summary>
    public class CssAttribute : Attribute
    {
        public string Class { get; }
     
        public CssAttribute(string cssClass)
        {
            Class = cssClass;
        }
    }
}
