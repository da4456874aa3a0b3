/*
 * Wraps the list of login users offered in a dropdown.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class LoginUsersDropdownApiModel
    {
        public IList<LoginUserDropdownApiModel> LoginUsersDropdownList { get; set; }
    }
}
