/*
 * Lists events that are outside an event group, each flagged with whether it can be added. A
 * separate count travels alongside the list.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventsThatAreNotInEventGroup
{
    public class EventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Start { get; set; }
        public bool CanBeAddedToEventGroup { get; set; }
    }

    public class EventsThatAreNotInEventGroupApiModel : BaseApiModel
    {
        public IList<EventApiModel> Events { get; set; }
        /// <summary>
        /// Set on its own; nothing here keeps it equal to Events.Count.
        /// </summary>
        public int NumberOfEvents { get; set; }
    }

}
