/*
 * Plain wrapper holding a list of event categories.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EventCategory
{
    public class EventCategoriesApiModel
    {
        public IList<EventCategoryApiModel> Categories { get; set; }
    }
}
