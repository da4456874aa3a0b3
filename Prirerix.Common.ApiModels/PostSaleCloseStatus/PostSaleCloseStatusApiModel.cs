/*
 * Id and description pair for one post-sale close status.
 */
namespace Prirerix.Common.ApiModels.PostSaleCloseStatus
{
    public class PostSaleCloseStatusApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public PostSaleCloseStatusApiModel() { }
    }
}
