/*
 * Extends the base login user model with a username, a numeric status, an address id and an MFA
 * flag. The entity constructor lets the base copy its members first and then copies these four
 * from the same entity. The parameterless constructor leaves them at their defaults.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class LoginUserApiModel : Base.LoginUserApiModel
    {
        public string Username { get; set; }
        public int Status { get; set; }
        public int AddressId { get; set; }
        public bool IsMfaEnabled { get; set; }

        public LoginUserApiModel() { }

        public LoginUserApiModel(Model.LoginUser loginUser) : base(loginUser)
        {
            Username = loginUser.Username;
            // The status is sent as its integer value.
            Status = loginUser.Status;
            AddressId = loginUser.AddressId;
            IsMfaEnabled = loginUser.IsMfaEnabled;
        }
    }
}
