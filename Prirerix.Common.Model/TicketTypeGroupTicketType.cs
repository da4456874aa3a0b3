/*
 * Join row for the many-to-many link between TicketTypeGroup and TicketType; it holds both foreign
 * keys and the matching navigation properties beside its own Id.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypeGroupTicketType : BaseEntity
    {
        public int Id { get; set; }
        public int TicketTypeId { get; set; }
        public int TicketTypeGroupId { get; set; }
        public virtual TicketType TicketType { get; set; }
        public virtual TicketTypeGroup TicketTypeGroup { get; set; }
    }
}
