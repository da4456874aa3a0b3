/*
 * Event status lookup: a list of id and description pairs.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EventStatus
{
    public class EventStatusApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class EventStatusesApiModel
    {
        public IList<EventStatusApiModel> Statuses { get; set; }
    }
}
