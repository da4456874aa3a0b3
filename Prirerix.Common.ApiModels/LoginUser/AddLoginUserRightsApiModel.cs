/*
 * Batches several right assignments into one request whose list must be present.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class AddLoginUserRightsApiModel
    {
        [Required]
        public IList<AddLoginUserRightApiModel> LoginUserRights { get; set; }
    }

}
