/*
 * Declares saving a login user and finding one by user name. The lookup may return null.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILoginUserBusinessLogic
{
    void SaveLoginUser(LoginUser loginUser);
    LoginUser? GetLoginUserByUserName(string userName);
}
