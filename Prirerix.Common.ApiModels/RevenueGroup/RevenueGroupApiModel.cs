/*
 * Name and id pair for a revenue group.
 */
namespace Prirerix.Common.ApiModels.RevenueGroup
{
    public class RevenueGroupApiModel
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public RevenueGroupApiModel() { }
    }
}
