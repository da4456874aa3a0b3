/*
 * Inherits every member from the base location model and adds none.
 */
namespace Prirerix.Common.ApiModels.Location
{
    public class CreateLocationApiModel : Base.LocationApiModel
    {
    }
}
