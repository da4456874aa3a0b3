/*
 * Wraps a list of event calculation detail lines under OrganizerEventCalculateDetails.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerEventCalculateDetail
{
    public class OrganizerEventCalculateDetailsApiModel
    {
        public IList<OrganizerEventCalculateDetailApiModel> OrganizerEventCalculateDetails { get; set; }
    }
}
