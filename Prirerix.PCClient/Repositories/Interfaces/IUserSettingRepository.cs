/*
 * Declares key-based read, insert, update and delete of user settings; with no upsert, callers
 * must pick Insert or Update.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IUserSettingRepository : IPcClientRepository
{
    UserSetting GetUserSettingByKey(string key);
    void Insert(UserSetting userSetting);
    void Update(UserSetting userSetting);
    void DeleteUserSettingByKey(string key);
}
