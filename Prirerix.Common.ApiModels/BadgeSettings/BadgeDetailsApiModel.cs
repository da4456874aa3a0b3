/*
 * Describes a badge layout by width, height, name and double-sided printing, along with the fields
 * placed on it.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.BadgeSettings
{
    public class BadgeDetailsApiModel
    {
        public double Width { get; set; }

        public double Height { get; set; }

        public string Name { get; set; }

        public bool PrintDoubleSide { get; set; }

        public IList<BadgeFieldApiModel> Fields { get; set; }
    }
}
