/*
 * Event groups listed for statistics, each with only an id, a name and a creation time with
 * offset.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.EventGroup
{
    public class EventStatisticsEventGroupApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset DateCreated { get; set; }
    }

    public class EventStatisticsEventGroupsApiModel : BaseApiModel
    {
        public IList<EventStatisticsEventGroupApiModel> EventGroups { get; set; }
    }
}
