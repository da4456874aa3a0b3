/*
 * Wraps a list of organizer apps under OrganizerApps.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerApp
{
    public class OrganizerAppsApiModel
    {
        public IList<OrganizerAppApiModel> OrganizerApps { get; set; }
    }
}
