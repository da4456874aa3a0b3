/*
 * Links a ticket type, by TicketTypeId and its navigation property, to an external code string.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ExternalTicketTypeCode : BaseEntity
    {
        public int Id { get; set; }

        public int TicketTypeId { get; set; }

        public string ExternalCode { get; set; }

        public virtual TicketType TicketType { get; set; }

    }
}
