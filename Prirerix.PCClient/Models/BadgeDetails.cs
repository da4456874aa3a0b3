/*
 * Describes a badge layout: its size, name, whether both sides print, and the fields placed on it.
 */
namespace Prirerix.PCClient.Models
{
    using System.Collections.Generic;

    public class BadgeDetails
    {
        public double Width { get; set; }

        public double Height { get; set; }

        public string Name { get; set; }

        public bool PrintDoubleSide { get; set; }

        public List<BadgeField> Fields { get; set; }
    }
}
