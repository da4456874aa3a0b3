/*
 * Minimal event search hit holding only an id and a name.
 */
namespace Prirerix.Common.ApiModels.Event.SeatMap
{
    public class EventSearchApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
