/*
 * Links an Event to a zone id and a ticket type id. All three keys are nullable, and only Event
 * has a navigation property.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ZoneEvent : BaseEntity
    {
        public int Id { get; set; }
        public int? EventId { get; set; }
        public int? ZoneId { get; set; }
        public int? OrganizerTicketTypeId { get; set; }

        public virtual Event Event { get; set; }
    }
}
