/*
 * Transfer model for an event group. Its constructor copies an entity's id, name, organizer,
 * creation time and tracking ids.
 */
using System;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class EventGroupApiModel : IEventGroupApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int OrganizerId { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public string GoogleAnalytics4Tracker { get; set; }
        public string FacebookPixelId { get; set; }

        public EventGroupApiModel()
        {
        }

        /// <summary>
        /// The entity's GroupName fills Name and its CreatedDate fills DateCreated; the group must
        /// not be null because its members are read directly.
        /// </summary>
        public EventGroupApiModel(Model.EventGroup eventGroup)
        {
            Id = eventGroup.Id;
            Name = eventGroup.GroupName;
            OrganizerId = eventGroup.OrganizerId;
            DateCreated = eventGroup.CreatedDate;
            GoogleAnalytics4Tracker = eventGroup.GoogleAnalytics4Tracker;
            FacebookPixelId = eventGroup.FacebookPixelId;
        }
    }
}
