/*
 * Carries one localized cockpit message text: the message it belongs to, a language and the text.
 * It is built empty or by copying these three fields from a Model.CockpitMessageInfo, and derived
 * types add an Id.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Base
{
    public class CockpitMessageInfoApiModel : BaseApiModel
    {
        #region Public properties

        [Required]
        public int CockpitMessageId { get; set; }

        /// <summary>
        /// EnumDataType makes validation reject a LanguageId that is not a defined LanguageEnum
        /// value.
        /// </summary>
        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public int LanguageId { get; set; }

        [Required]
        public string Message { get; set; }

        #endregion Public properties

        #region Public constructors

        public CockpitMessageInfoApiModel() : base()
        {
        }

        public CockpitMessageInfoApiModel(Model.CockpitMessageInfo cockpitMessageInfo)
        {
            CockpitMessageId = cockpitMessageInfo.CockpitMessageId;
            LanguageId = cockpitMessageInfo.LanguageId;
            Message = cockpitMessageInfo.Message;
        }

        #endregion Public constructors
    }
}
