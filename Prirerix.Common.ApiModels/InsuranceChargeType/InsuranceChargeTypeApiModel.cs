/*
 * Carries one insurance charge type as an id paired with its display description.
 */
namespace Prirerix.Common.ApiModels.InsuranceChargeType
{
    public class InsuranceChargeTypeApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
