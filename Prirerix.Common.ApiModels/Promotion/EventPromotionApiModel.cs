/*
 * Lightweight promotion entry with a long Id and a description.
 */
namespace Prirerix.Common.ApiModels.Promotion
{
    public class EventPromotionApiModel
    {
        public long Id { get; set; }

        public string Description { get; set; }

        public EventPromotionApiModel() { }
    }
}
