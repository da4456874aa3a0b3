/*
 * Exposes only a login user's Id, either bound from a request or copied from a Model.LoginUser
 * entity.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class LoginUserApiModel
    {
        public int Id { get; set; }

        #region Constructors

        public LoginUserApiModel()
        {
        }

        public LoginUserApiModel(Model.LoginUser loginUser)
        {
            Id = loginUser.Id;
        }

        #endregion

    }
}
