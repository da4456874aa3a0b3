/*
 * Copies the login user's stored language choice into the general settings view model.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Settings.GeneralSettings;

namespace Prirerix.PCClient.ViewModels.Extensions.GeneralSettings
{
    public static class GeneralSettingsViewModelExtension
    {
        public static void MapLoginUserPCClientSetting(this GeneralSettingsViewModel generalSettingsViewModel, PCClientSettings pcClientSettings)
        {
            // An unset language becomes 0 rather than null.
            generalSettingsViewModel.ActiveLanguageId = pcClientSettings.LanguageId ?? 0;
        }
    }
}
