using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Genres form a tree through ParentId, which refers to the parent's Value, not its Id.
    /// Event.EventGenreValue likewise stores a Value.
    /// </summary>
    [Serializable]
    public class EventGenre : BaseEntity
    {
        /// <summary>
        /// Id of EventGenre
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Text for EventGenre
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Value for EventGenre
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Value of ParentEventGenre
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// SortOrder of EventGenre
        /// </summary>
        public int? SortOrder { get; set; }

        /// <summary>
        /// Flag for use on page navigation top menu
        /// </summary>
        public bool FlagNavigation { get; set; }

        /// <summary>
        /// Housepages for this EventGenre
        /// </summary>
        public virtual ICollection<HomepageEvent> HomepageEvents { get; set; } = new Collection<HomepageEvent>();

        /// <summary>
        /// Children EventGenre for this EventGenre
        /// </summary>
        public virtual IEnumerable<EventGenre> Children { get; set; }
    }
}
