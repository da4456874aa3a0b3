/*
 * Serializable named group owned by an Organizer through OrganizerId and stamped with CreatedDate.
 * Its members are reached through the TicketTypeGroupTicketType join list, which has no
 * initializer and is null until set.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypeGroup : BaseEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public string Name { get; set; }
        public DateTime CreatedDate { get; set; }
        public virtual Organizer Organizer { get; set; }
        public virtual IList<TicketTypeGroupTicketType> TicketTypeGroupTicketTypes { get; set; }
    }
}
