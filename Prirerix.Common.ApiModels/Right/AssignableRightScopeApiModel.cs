/*
 * Scope for assignable rights by organizer, event or both; each id is optional and, when present,
 * must be 1 or more because Range ignores null.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes.Right;

namespace Prirerix.Common.ApiModels.Right
{
    [ValidateAssignableRightScopeApiModel]
    public class AssignableRightScopeApiModel
    {
        [Range(1, int.MaxValue)]
        public int? OrganizerId { get; set; }

        [Range(1, int.MaxValue)]
        public int? EventId { get; set; }

        public AssignableRightScopeApiModel() { }
    }
}
