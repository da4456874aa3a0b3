/*
 * Extends the base location model with an id that validation requires to be at least 1. The entity
 * constructor lets the base copy its members, then copies the id.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Location
{
    public class LocationApiModel : Base.LocationApiModel
    {
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public LocationApiModel() : base() { }

        public LocationApiModel(Model.Location location) : base(location)
        {
            Id = location.Id;
        }
    }
}
