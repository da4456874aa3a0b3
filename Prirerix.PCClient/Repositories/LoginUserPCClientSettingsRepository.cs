/*
 * Reads, inserts and updates the settings row for a login user through the shared context.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class LoginUserPCClientSettingsRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), ILoginUserPCClientSettingsRepository
{
    public LoginUserPCClientSettings GetLoginUserPCClientSettingsByLoginUserId(int loginUserId)
    {
        // AsNoTracking returns an entity the context does not watch, so edits to it are not
        // detected and must be passed to UpdateLoginUserPCClientSettings; null comes back when the
        // user has no row.
        return DbContext.LoginUserPCClientSettings.AsNoTracking()
            .FirstOrDefault(lus => lus.LoginUserId == loginUserId);
    }

    public void InsertLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSetting)
    {
        Insert(loginUserPCClientSetting);
    }

    public void UpdateLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSetting)
    {
        Update(loginUserPCClientSetting);
    }
}
