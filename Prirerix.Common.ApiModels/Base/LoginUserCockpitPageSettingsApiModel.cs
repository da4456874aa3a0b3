/*
 * Stores one login user's settings text for one cockpit page, keyed by CockpitPageId and
 * LoginUserId. The second constructor copies those three values from a
 * Model.LoginUserCockpitPageSettings entity.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class LoginUserCockpitPageSettingsApiModel
    {
        [Required]
        [EnumDataType(typeof(CockpitPageEnum))]
        public int CockpitPageId { get; set; }


        [Required]
        public int LoginUserId { get; set; }

        /// <summary>
        /// With AllowEmptyStrings set, an empty string is valid and only null fails Required.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string SettingsText { get; set; }


        #region Empty constructor

        public LoginUserCockpitPageSettingsApiModel()
        {
        }

        #endregion

        #region Other constructors

        public LoginUserCockpitPageSettingsApiModel(Model.LoginUserCockpitPageSettings loginUserCockpitPageSettings)
        {
            CockpitPageId = loginUserCockpitPageSettings.CockpitPageId;
            LoginUserId = loginUserCockpitPageSettings.LoginUserId;
            SettingsText = loginUserCockpitPageSettings.SettingsText;
        }

        #endregion
    }
}
