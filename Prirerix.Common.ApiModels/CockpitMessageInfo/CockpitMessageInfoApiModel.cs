/*
 * Adds an Id to the base localized message shape. The copying constructor fills the message id,
 * language and text through the base, then sets Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.CockpitMessageInfo
{
    public class CockpitMessageInfoApiModel : Base.CockpitMessageInfoApiModel
    {
        #region Public properties

        /// <summary>
        /// Required alone accepts any int, so Range is what makes an Id of 0, the int default, fail
        /// validation.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        #endregion Public properties

        #region Public constructors

        public CockpitMessageInfoApiModel() : base()
        {
        }

        public CockpitMessageInfoApiModel(Model.CockpitMessageInfo cockpitMessageInfo)
            : base(cockpitMessageInfo)
        {
            Id = cockpitMessageInfo.Id;
        }

        #endregion Public constructors
    }
}
