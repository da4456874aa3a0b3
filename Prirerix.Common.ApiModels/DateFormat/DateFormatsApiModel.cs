/*
 * Wraps a list of date format models so they can be returned as one object.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.DateFormat
{
    /// <summary>
    /// DateFormat API model
    /// </summary>
    public class DateFormatsApiModel
    {
        public IList<DateFormatApiModel> DateFormats { get; set; }
    }
}
