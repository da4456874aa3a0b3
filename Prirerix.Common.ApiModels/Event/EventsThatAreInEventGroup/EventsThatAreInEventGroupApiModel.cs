/*
 * Lists events that are already in an event group, with start and end times. Each entry has a flag
 * saying whether it may be removed from the group; whoever fills the model sets that flag.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventsThatAreInEventGroup
{
    /// <summary>
    /// Other EventApiModel types share this name, so the namespace is what tells them apart.
    /// </summary>
    public class EventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTimeOffset Start { get; set; }
        public DateTimeOffset End { get; set; }
        public bool CanBeRemovedFromEventGroup { get; set; }
    }

    public class EventsThatAreInEventGroupApiModel : BaseApiModel
    {
        public IList<EventApiModel> Events { get; set; }
    }

}
