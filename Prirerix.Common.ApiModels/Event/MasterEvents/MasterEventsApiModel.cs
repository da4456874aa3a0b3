/*
 * Master-event list response. Each item carries only an id, a name and a start time with offset,
 * inside a BaseApiModel-derived container.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.MasterEvents
{
    public class MasterEventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Start { get; set; }
    }

    public class MasterEventsApiModel : BaseApiModel
    {
        public IList<MasterEventApiModel> Events { get; set; }
    }
}
