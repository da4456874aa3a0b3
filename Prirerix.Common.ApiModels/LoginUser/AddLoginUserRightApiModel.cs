/*
 * Requests one right for a login user. The right id must be a defined RightEnum value and the user
 * id must be positive. Organizer and event ids are optional, but each must be positive when given.
 * A class-level attribute also validates the model as a whole.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes.LoginUser;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.LoginUser
{
    [ValidateAddLoginUserRightApiModel]
    public class AddLoginUserRightApiModel
    {
        [Required]
        [EnumDataType(typeof(RightEnum))]
        public int RightId { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int LoginUserId { get; set; }

        [Range(1, int.MaxValue)]
        public int? OrganizerId { get; set; }

        [Range(1, int.MaxValue)]
        public int? EventId { get; set; }
    }
}
