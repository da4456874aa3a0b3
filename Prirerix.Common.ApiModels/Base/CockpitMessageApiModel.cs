using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Base
{
    /// <summary>
    /// Cockpit notice that targets a page, with an optional display window.
    /// </summary>
    public class CockpitMessageApiModel : BaseApiModel
    {
        #region Public properties

        /// <summary>
        /// Required has no effect on an int. EnumDataType is the check that rejects values outside
        /// CockpitPageEnum.
        /// </summary>
        [Required]
        [EnumDataType(typeof(CockpitPageEnum))]
        public int Page { get; set; }

        /// <summary>
        /// From date of the message to appear on cockpit
        /// </summary>
        public DateTime? FromDate { get; set; }

        /// <summary>
        /// To date of the message not to appear on cockpit
        /// </summary>
        public DateTime? ToDate { get; set; }

        #endregion Public properties

        #region Public constructors

        public CockpitMessageApiModel() : base()
        {
        }

        /// <summary>
        /// This constructor does not chain the base constructor explicitly, but it still runs the
        /// parameterless base implicitly.
        /// </summary>
        public CockpitMessageApiModel(Model.CockpitMessage cockpitMessage)
        {
            Page = cockpitMessage.Page;
            FromDate = cockpitMessage.FromDate;
            ToDate = cockpitMessage.ToDate;
        }

        #endregion Public constructors
    }
}
