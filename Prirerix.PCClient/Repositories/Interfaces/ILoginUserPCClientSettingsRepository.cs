/*
 * Declares storage for PC client settings per login user, read by the user's id and written
 * through separate insert and update calls, so the caller picks which write applies.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ILoginUserPCClientSettingsRepository : IPcClientRepository
    {
        LoginUserPCClientSettings GetLoginUserPCClientSettingsByLoginUserId(int loginUserId);
        void InsertLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSettings);
        void UpdateLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSettings);
    }
}
