/*
 * Declares reading, inserting, updating and asynchronously syncing per-user client settings, each
 * addressed by a login user id. The getter's result is nullable, and separate insert and update
 * methods handle new and existing rows.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILoginUserPCClientSettingsBusinessLogic
{
    LoginUserPCClientSettings? GetLoginUserPCClientSettingsByLoginUserId(int loginUserId);

    void InsertLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSetting);

    void UpdateLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSetting);

    Task SyncLoginUserPcClientSettings(int loggedInUserId);
}
