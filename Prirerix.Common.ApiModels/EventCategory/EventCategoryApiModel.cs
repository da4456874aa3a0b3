/*
 * Event category with a description and an int ParentId that links it to another category.
 */
namespace Prirerix.Common.ApiModels.EventCategory
{
    public class EventCategoryApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int ParentId { get; set; }
    }
}
