using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Groups events of one organizer through EventGroupEvent and owns the time slot schedules.
    /// </summary>
    [Serializable]
    public class EventGroup : BaseEntity
    {
        /// <summary>
        /// The group holds its own tracking ids, kept apart from those on Event.
        /// </summary>
        public int Id { get; set; }

        public int OrganizerId { get; set; }

        public string GroupName { get; set; }

        public DateTime CreatedDate { get; set; }

        public string BannerImagePath { get; set; }

        public string AdditionalText { get; set; }

        public int TenantId { get; set; }

        /// <summary>
        /// Id for connection also to Google Analytics 4
        /// </summary>
        public string GoogleAnalytics4Tracker { get; set; }

        /// <summary>
        /// Facebook Pixel Id
        /// </summary>
        public string FacebookPixelId { get; set; }

        /// <summary>
        /// Id for facebook tracking access
        /// </summary>
        public string FacebookPixelAccessToken { get; set; }

        /// <summary>
        /// Last modified Date of Event group
        /// </summary>
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Id of User who modified the Event group
        /// </summary>
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Set through OrganizerId.
        /// </summary>
        public virtual Organizer Organizer { get; set; }

        /// <summary>
        /// Link rows to the events; the list is not created here, so it may be null.
        /// </summary>
        public virtual IList<EventGroupEvent> EventGroupEvents { get; set; }

        /// <summary>
        /// TimeSlotSchedules for this event group
        /// </summary>
        public virtual IList<TimeSlotSchedule> TimeSlotSchedules { get; set; }
    }
}
