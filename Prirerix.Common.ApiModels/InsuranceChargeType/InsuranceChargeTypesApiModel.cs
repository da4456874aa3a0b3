/*
 * Wraps a list of insurance charge types in one named property for transfer.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.InsuranceChargeType
{
    public class InsuranceChargeTypesApiModel
    {
        public IList<InsuranceChargeTypeApiModel> InsuranceChargeTypes { get; set; }
    }
}
