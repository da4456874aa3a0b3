/*
 * Serializable entity that pairs an integer Id with a template name and an optional OrganizerId,
 * which is null when unset.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTemplate : BaseEntity
    {
        public int Id { get; set; }
        public int? OrganizerId { get; set; }
        public string TemplateName { get; set; }
    }
}
