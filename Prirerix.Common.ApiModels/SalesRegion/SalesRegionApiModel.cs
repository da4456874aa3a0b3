/*
 * Sales region id and name, copied one to one from the domain SalesRegion by the mapping
 * constructor.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.SalesRegion
{
    public class SalesRegionApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public SalesRegionApiModel() { }

        public SalesRegionApiModel(Common.Model.SalesRegion salesRegion)
        {
            Id = salesRegion.Id;
            Name = salesRegion.Name;
        }
    }
}
