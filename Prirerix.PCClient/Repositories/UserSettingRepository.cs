/*
 * Reads, adds, changes and removes key-value user settings through the generic base repository
 * methods.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class UserSettingRepository : PcClientRepository, IUserSettingRepository
{
    public UserSettingRepository(PcClientDbContext dbContext) : base(dbContext) { }

    public UserSetting GetUserSettingByKey(string key)
    {
        // The result is untracked, so edits to it persist only if it is passed to Update. An
        // unknown key returns null.
        return DbContext.UserSettings.AsNoTracking().FirstOrDefault(us => us.Key == key);
    }

    public void DeleteUserSettingByKey(string key)
    {
        var userSetting = DbContext.UserSettings.FirstOrDefault(us => us.Key == key);
        if (userSetting != null)
        {
            Delete(userSetting);
        }
    }

    public void Insert(UserSetting userSetting)
    {
        // The explicit type argument binds this call to the generic base method; without it, the
        // call would resolve to this method and recurse.
        Insert<UserSetting>(userSetting);
    }

    public void Update(UserSetting userSetting)
    {
        Update<UserSetting>(userSetting);
    }
}
