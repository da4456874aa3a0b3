/*
 * Id and name pair for an event group.
 */
namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionEventGroupApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public PromotionEventGroupApiModel() { }
    }
}
