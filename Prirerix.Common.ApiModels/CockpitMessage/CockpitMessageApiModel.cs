/*
 * Adds an Id to the base cockpit message shape, which carries the page and the display window. The
 * copying constructor lets the base copy the page and dates, then takes the Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.CockpitMessage
{
    public class CockpitMessageApiModel : Base.CockpitMessageApiModel
    {
        #region Public properties

        /// <summary>
        /// Range rejects 0 and negatives, so an Id left at its default of 0 fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        #endregion Public properties

        #region Public constructors

        public CockpitMessageApiModel() : base()
        {
        }

        public CockpitMessageApiModel(Model.CockpitMessage cockpitMessage) : base(cockpitMessage)
        {
            Id = cockpitMessage.Id;
        }

        #endregion Public constructors
    }
}
