/*
 * Required rejects a null list of scopes but lets an empty list through.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Right
{
    public class AssignableRightScopesApiModel
    {
        [Required]
        public IList<AssignableRightScopeApiModel> AssignableRightScopes { get; set; }

        public AssignableRightScopesApiModel() { }
    }
}
