/*
 * Permission inside a rights group that can hang under a parent right through ParentRightId, with
 * a sort order, an active flag and the user assignments.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class Right : BaseEntity
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int RightsGroupId { get; set; }
        public int? ParentRightId { get; set; }

        public int SortOrder { get; set; }

        public bool IsActive { get; set; }

        public IList<LoginUserRight> LoginUserRights { get; set; }
    }
}
