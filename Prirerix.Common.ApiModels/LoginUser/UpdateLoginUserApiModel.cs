/*
 * Extends the base login user model with a password string.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Utilities.ValidationAttributes;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class UpdateLoginUserApiModel : Base.LoginUserApiModel
    {
        public string Password { get; set; }
    }
}
