using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Join row between EventGroup and Event; nothing here stops the same pair from being stored
    /// twice.
    /// </summary>
    [Serializable]
    public class EventGroupEvent : BaseEntity
    {
        /// <summary>
        /// Id of EventGroupEvent
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Id of EventGroup
        /// </summary>
        public Int32 EventGroupId { get; set; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public Int32 EventId { get; set; }

        /// <summary>
        /// Event for this EventGroupEvent
        /// </summary>
        public virtual Event Event { get; set; }

        /// <summary>
        /// EventGroup for this EventGroupEvent
        /// </summary>
        public virtual EventGroup EventGroup { get; set; }
    }
}
