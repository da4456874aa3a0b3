/*
 * Declares storage for login users, read by id or by user name and written through separate insert
 * and update calls.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ILoginUserRepository : IPcClientRepository
    {
        LoginUser GetLoginUserById(int loginUserId);
        void Update(LoginUser loginUser);
        void Insert(LoginUser loginUser);
        LoginUser GetLoginUserByUserName(string userName);
    }
}
