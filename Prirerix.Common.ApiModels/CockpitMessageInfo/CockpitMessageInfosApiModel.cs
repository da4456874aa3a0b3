/*
 * Wraps a list of localized cockpit message texts. The constructor leaves the list null until a
 * caller assigns it.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.CockpitMessageInfo
{
    public class CockpitMessageInfosApiModel
    {
        #region Public properties

        public IList<CockpitMessageInfoApiModel> CockpitMessageInfos { get; set; }

        #endregion Public properties

        #region Public constructors

        public CockpitMessageInfosApiModel()
        {
        }

        #endregion Public constructors
    }
}
