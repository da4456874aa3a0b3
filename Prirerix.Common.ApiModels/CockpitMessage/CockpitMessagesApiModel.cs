/*
 * Wraps a list of cockpit messages. The constructor leaves the list null until a caller assigns
 * it.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.CockpitMessage
{
    public class CockpitMessagesApiModel
    {
        #region Public properties

        public IList<CockpitMessageApiModel> CockpitMessages { get; set; }

        #endregion Public properties

        #region Public constructors

        public CockpitMessagesApiModel()
        {
        }

        #endregion Public constructors
    }
}
