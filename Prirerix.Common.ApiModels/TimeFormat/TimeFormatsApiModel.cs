/*
 * Wraps a list of TimeFormatApiModel entries in a single object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.TimeFormat
{
    public class TimeFormatsApiModel
    {
        #region Properties

        public IList<TimeFormatApiModel> TimeFormats { get; set; } = default!;

        #endregion Properties
    }
}
