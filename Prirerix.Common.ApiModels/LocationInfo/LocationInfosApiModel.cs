/*
 * Wraps a list of location info models in one property.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.LocationInfo
{
    public class LocationInfosApiModel
    {
        public IList<LocationInfoApiModel> LocationInfos { get; set; }
    }
}
