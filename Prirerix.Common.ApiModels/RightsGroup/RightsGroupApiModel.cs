/*
 * Id and description pair for a rights group.
 */
namespace Prirerix.Common.ApiModels.RightsGroup
{
    public class RightsGroupApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public RightsGroupApiModel() { }
    }
}
