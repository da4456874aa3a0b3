/*
 * Wraps the post-sale close status list in one response object; Statuses stays null until set.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PostSaleCloseStatus
{
    public class PostSaleCloseStatusesApiModel
    {
        public IList<PostSaleCloseStatusApiModel> Statuses { get; set; }

        public PostSaleCloseStatusesApiModel() { }
    }
}
