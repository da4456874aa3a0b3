/*
 * Wraps a list of event calculations under OrganizerEventCalculates.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerEventCalculate
{
    public class OrganizerEventCalculatesApiModel
    {
        public IList<OrganizerEventCalculateApiModel> OrganizerEventCalculates { get; set; }
    }
}
