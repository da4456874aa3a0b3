/*
 * Event groups listed for link generation. Each carries a URL form of its name, a creation time
 * and a tenant id.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.EventGroup
{
    public class EventLinkGenerationEventGroupApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Held next to Name as a separate string; this model does not derive it from Name.
        /// </summary>
        public string EventGroupNameForUrl { get; set; }
        public DateTimeOffset DateCreated { get; set; }
        public int TenantId { get; set; }
    }

    public class EventLinkGenerationEventGroupsApiModel : BaseApiModel
    {
        public IList<EventLinkGenerationEventGroupApiModel> EventGroups { get; set; }
    }
}
