/*
 * Carries a code and a new mobile number, with the number limited to 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class UpdateMobileNumberLoginUserApiModel
    {
        public string Code { get; set; }

        [MaxLength(50)]
        public string MobileNumber { get; set; }
    }
}
