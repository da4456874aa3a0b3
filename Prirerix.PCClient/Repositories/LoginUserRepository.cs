/*
 * Finds login users by id or user name and forwards inserts and updates to the inherited helpers.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class LoginUserRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), ILoginUserRepository
{
    public LoginUser GetLoginUserById(int loginUserId)
    {
        return DbContext.LoginUsers.FirstOrDefault(lu => lu.Id == loginUserId);
    }

    public void Update(LoginUser loginUser)
    {
        // The explicit type argument binds this call to the inherited generic method; without it,
        // overload resolution would pick this method again and recurse.
        Update<LoginUser>(loginUser);
    }

    public void Insert(LoginUser loginUser)
    {
        Insert<LoginUser>(loginUser);
    }

    public LoginUser GetLoginUserByUserName(string userName)
    {
        return DbContext.LoginUsers.FirstOrDefault(lu => lu.UserName == userName);
    }
}
