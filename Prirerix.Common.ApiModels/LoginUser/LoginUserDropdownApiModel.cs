/*
 * Declares LoginUserDropdownApiModel, a class with no properties or methods.
 */
namespace Prirerix.Common.ApiModels.LoginUser
{
    public class LoginUserDropdownApiModel
    {
    }
}
