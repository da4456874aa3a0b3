/*
 * Search result list of events. Each item carries only an id, a name and a start time, and the
 * list sits in a container derived from BaseApiModel.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.CustomerOrders
{
    public class SearchEventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Start { get; set; }
    }

    public class SearchEventsApiModel : BaseApiModel
    {
        public IList<SearchEventApiModel> Events { get; set; }
    }
}
