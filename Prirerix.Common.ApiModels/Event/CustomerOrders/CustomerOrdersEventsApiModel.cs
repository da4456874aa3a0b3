/*
 * Response model for a list of events in which each item carries only an id, a name and a start
 * time. The start time is a DateTimeOffset, so the offset is kept when serialized.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.CustomerOrders
{
    public class CustomerOrdersEventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Start { get; set; }
    }

    public class CustomerOrdersEventsApiModel : BaseApiModel
    {
        public IList<CustomerOrdersEventApiModel> Events { get; set; }
    }
}
