/*
 * Lists integer ids of login user rights to remove, and the list itself is required.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class RemoveLoginUserRightsApiModel
    {
        [Required]
        public IList<int> LoginUserRights { get; set; }
    }
}
