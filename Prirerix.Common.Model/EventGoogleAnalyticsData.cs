using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Class for Google Analytics event data
    /// </summary>
    [Serializable]
    public class EventGoogleAnalyticsData : BaseEntity
    {
        /// <summary>
        /// Id of EventGoogleAnalyticsData
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Number of visits (output variable from Google Export)
        /// </summary>
        public int NumberOfVisits { get; set; }

        /// <summary>
        /// DateTime when dataset has been generated
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Event for this EventGoogleAnalyticsData
        /// </summary>
        public virtual Event Event { get; set; }
    }
}
