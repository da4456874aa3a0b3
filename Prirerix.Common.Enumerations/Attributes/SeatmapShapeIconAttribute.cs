/*
 * Attaches an icon string, kept unchanged, to a seat map shape member.
 */
using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class SeatmapShapeIconAttribute : Attribute
    {
        public string Icon { get; }

        public SeatmapShapeIconAttribute(string icon)
        {
            Icon = icon;
        }
    }
}
