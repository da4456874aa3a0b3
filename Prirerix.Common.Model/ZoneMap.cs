/*
 * Map image that carries its Zones and Events, with Corrupted and IsPublic flags. Nullable keys
 * optionally tie it to an Organizer and a Location. Neither list has an initializer, so both are
 * null until assigned.
 */
using System;
using Prirerix.Common.Model.Base;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ZoneMap : BaseEntity
    {
        public int Id { get; set; }
        public string ZoneMapName { get; set; }
        public string Image { get; set; }
        public bool Corrupted { get; set; }
        public bool IsPublic { get; set; }
        public int? OrganizerId { get; set; }
        public int? LocationId { get; set; }

        public virtual IList<Event> Events { get; set; }
        public virtual IList<Zone> Zones { get; set; }
        public virtual Organizer Organizer { get; set; }
        public virtual Location Location { get; set; }
    }
}
