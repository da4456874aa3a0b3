/*
 * Keeps each login user's PC client settings, stored locally as JSON text of PCClientSettings, in
 * step with the API. Local inserts and updates set HasToBeSynchronized so that the next
 * SyncLoginUserPcClientSettings call uploads them. That call pushes pending local settings first.
 * Only when nothing is pending does it pull from the API, and then only if no local row exists or
 * the last sync is over five minutes old. Without an API connection it does nothing.
 */
using System.Text.Json;
using Prirerix.Common.ApiModels.LoginUserPCClientSettings;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class LoginUserPCClientSettingsBusinessLogic : ILoginUserPCClientSettingsBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ILoginUserPCClientSettingsRepository _loginUserPCClientSettingsRepository;

        public LoginUserPCClientSettingsBusinessLogic(VellaTro vellaTro, ILoginUserPCClientSettingsRepository loginUserPCClientSettingsRepository)
        {
            _vellaTro = vellaTro;
            _loginUserPCClientSettingsRepository = loginUserPCClientSettingsRepository;
        }

        public void InsertLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSettings)
        {
            // Flagged before saving, so settings created on this client are sent to the API by the
            // next sync.
            loginUserPCClientSettings.HasToBeSynchronized = true;
            _loginUserPCClientSettingsRepository.InsertLoginUserPCClientSettings(loginUserPCClientSettings);
            _loginUserPCClientSettingsRepository.Commit();
        }

        public void UpdateLoginUserPCClientSettings(LoginUserPCClientSettings loginUserPCClientSettings)
        {
            loginUserPCClientSettings.HasToBeSynchronized = true;
            _loginUserPCClientSettingsRepository.UpdateLoginUserPCClientSettings(loginUserPCClientSettings);
            _loginUserPCClientSettingsRepository.Commit();
        }

        public LoginUserPCClientSettings GetLoginUserPCClientSettingsByLoginUserId(int loginUserId)
        {
            return _loginUserPCClientSettingsRepository.GetLoginUserPCClientSettingsByLoginUserId(loginUserId);
        }

        public async Task SyncLoginUserPcClientSettings(int loggedInUserId)
        {
            if (_vellaTro.HasConnectionToApi)
            {
                var loggedInUserPcClientSettings = _loginUserPCClientSettingsRepository.GetLoginUserPCClientSettingsByLoginUserId(loggedInUserId);

                // For a null row the ?? yields false, so it falls through to the download branch,
                // which creates one.
                if (loggedInUserPcClientSettings?.HasToBeSynchronized ?? false)
                {
                    var localPcClientSettings = new PCClientSettingsApiModel();
                    // SettingsText holds JSON of PCClientSettings; it is deserialized and mapped
                    // into the API model before upload.
                    localPcClientSettings.MapPCClientSettings(JsonSerializer.Deserialize<PCClientSettings>(loggedInUserPcClientSettings.SettingsText));

                    await _vellaTro.SaveLoginUserPCClientSettings(loggedInUserPcClientSettings.LoginUserId, localPcClientSettings);
                    // The flag is cleared only after the awaited save returns, so if that call
                    // throws the row stays pending.
                    loggedInUserPcClientSettings.HasToBeSynchronized = false;

                    loggedInUserPcClientSettings.LastTimeSynchronized = DateTime.Now;
                    _loginUserPCClientSettingsRepository.UpdateLoginUserPCClientSettings(loggedInUserPcClientSettings);
                    _loginUserPCClientSettingsRepository.Commit();
                }
                else if (loggedInUserPcClientSettings == null || loggedInUserPcClientSettings.LastTimeSynchronized.AddMinutes(5) < DateTime.Now)
                {
                    // Example: with a last sync at 10:00, a call at 10:04 fetches nothing, while
                    // one at 10:06 downloads again.
                    var pcClientSettingsApiModel = await _vellaTro.GetLoginUserPCClientSettings(loggedInUserId);

                    if (loggedInUserPcClientSettings == null)
                    {
                        loggedInUserPcClientSettings = new LoginUserPCClientSettings()
                        {
                            LoginUserId = loggedInUserId
                        };
                    }

                    // If the API returns no settings nothing is written, and a row created above
                    // is not stored, so the next call fetches again.
                    if (pcClientSettingsApiModel != null)
                    {
                        var pcClientSettings = new PCClientSettings();
                        pcClientSettings.MapPCClientSettingsApiModel(pcClientSettingsApiModel);

                        loggedInUserPcClientSettings.HasToBeSynchronized = false;
                        loggedInUserPcClientSettings.LastTimeSynchronized = DateTime.Now;
                        loggedInUserPcClientSettings.SettingsText = JsonSerializer.Serialize(pcClientSettings);

                        // A row created just above still has the default Id of 0 and is inserted;
                        // a row read from the repository is updated.
                        if (loggedInUserPcClientSettings.Id == 0)
                        {
                            _loginUserPCClientSettingsRepository.InsertLoginUserPCClientSettings(loggedInUserPcClientSettings);
                        }
                        else
                        {
                            _loginUserPCClientSettingsRepository.UpdateLoginUserPCClientSettings(loggedInUserPcClientSettings);
                        }
                        _loginUserPCClientSettingsRepository.Commit();
                    }
                }
            }
        }
    }
}
