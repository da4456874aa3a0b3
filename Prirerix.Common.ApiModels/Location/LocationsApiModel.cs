/*
 * Wraps a list of full location models in one property.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Location
{
    public class LocationsApiModel
    {
        public IList<LocationApiModel> Locations { get; set; }
    }
}
