/*
 * Wraps a list of zone event links in one property. No attribute validates the list itself, so a
 * null list passes validation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.ZoneEvent
{
    public class ZoneEventsApiModel
    {
        public IList<ZoneEventApiModel> ZoneEvents { get; set; }
    }
}
