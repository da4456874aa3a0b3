/*
 * Forwards both constructors to the base cockpit page settings model and adds no members, so its
 * shape is exactly that of the base.
 */
namespace Prirerix.Common.ApiModels.LoginUserCockpitPageSettings
{
    public class LoginUserCockpitPageSettingsApiModel : Base.LoginUserCockpitPageSettingsApiModel
    {
        public LoginUserCockpitPageSettingsApiModel() : base() { }
        public LoginUserCockpitPageSettingsApiModel(Model.LoginUserCockpitPageSettings loginUserCockpitPageSettings) : base(loginUserCockpitPageSettings)
        { }
    }
}
