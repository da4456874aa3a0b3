/*
 * Response wrapper listing revenue groups alongside BaseApiModel's members.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.RevenueGroup
{
    public class RevenueGroupsApiModel : BaseApiModel
    {
        public IList<RevenueGroupApiModel> RevenueGroups { get; set; }

        public RevenueGroupsApiModel() { }
    }
}
