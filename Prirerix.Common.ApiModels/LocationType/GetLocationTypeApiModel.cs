/*
 * Describes each location type by id and name, with a wrapper class holding a list of them.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.LocationType
{
    public class LocationTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
    public class LocationTypesApiModel
    {
        public IList<LocationTypeApiModel> LocationTypes { get; set; }
    }
}
