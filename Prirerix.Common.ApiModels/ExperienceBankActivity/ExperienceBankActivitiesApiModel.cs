/*
 * Wraps a list of activities, each carrying its id, as one response body.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.ExperienceBankActivity
{
    public class ExperienceBankActivitiesApiModel
    {
        public IList<ExperienceBankActivityApiModel> ExperienceBankActivities { get; set; }
    }
}
