/*
 * Groups three lists: source homepage event ids, region ids and LanguageEnum values. Any of them
 * stays null when a request omits it.
 */
using System.Collections.Generic;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.HomepageEvent
{
    public class CopyHomepageEventsApiModel
    {
        public IList<int> SourceHomepageEventIds { get; set; }

        public IList<int> RegionIds { get; set; }

        public IList<LanguageEnum> Languages { get; set; }
    }
}
