/*
 * Supplies locations for building event links. Each entry pairs an id and a description with a
 * URL-ready description and a public flag, and the list sits in a model derived from the shared
 * base.
 */
using Prirerix.Common.ApiModels.Base;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Location
{
    public class EventLinkGenerationLocationsApiModel : BaseApiModel
    {
        public IList<EventLinkGenerationLocationApiModel> Locations { get; set; }
    }

    public class EventLinkGenerationLocationApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string DescriptionForUrl { get; set; }
        public bool IsPublic { get; set; }
    }
}
