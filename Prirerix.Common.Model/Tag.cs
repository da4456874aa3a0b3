/*
 * Tag owned by an organizer, made of an integer type and a name.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class Tag : BaseEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public int TagType { get; set; }
        public string TagName { get; set; }


    }
}
