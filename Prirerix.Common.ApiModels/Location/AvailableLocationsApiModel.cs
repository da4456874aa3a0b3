/*
 * Lists selectable locations, each reduced to an id and a description, inside one wrapper list.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Location
{
    public class AvailableLocationsApiModel
    {
        public IList<AvailableLocationApiModel> AvailableLocations { get; set; }
    }
    public class AvailableLocationApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
