using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// OrganizerId is nullable, so a template may belong to no organizer at all.
    /// </summary>
    [Serializable]
    public class EmailTemplate : BaseEntity
    {
        /// <summary>
        /// Id of EmailTemplate
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// OrganizerId of EmailTemplate
        /// </summary>
        public int? OrganizerId { get; set; }

        /// <summary>
        /// Type of EmailTemplate
        /// </summary>
        public string TemplateName { get; set; }

    }
}
