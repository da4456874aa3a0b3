/*
 * Describes a form tied to one event, with its list of controls, creator and modifier ids,
 * timestamps and a deletion flag.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Prirerix.Common.Model
{
    [Serializable]
    public class FormTool : BaseEntity
    {
        //Entity
        public int Id { get; set; }
        public int EventId { get; set; }
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// ModifiedBy and ModifiedDate are nullable, unlike CreatedBy and CreatedDate, so a form
        /// that was never edited can leave them empty.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }

        public virtual Event Event { get; set; }
        /// <summary>
        /// The list has no initializer here, so it stays null until assigned.
        /// </summary>
        public virtual IList<FormToolControl> FormToolControls { get; set; }
    }
}
