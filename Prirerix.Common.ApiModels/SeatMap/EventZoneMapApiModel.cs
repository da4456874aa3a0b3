/*
 * Plain read model that pairs a zone map's id, name and image with an event date held as text.
 */
namespace Prirerix.Common.ApiModels.SeatMap
{
	public class EventZoneMapApiModel
	{
		public int Id { get; set; }

		public string ZoneMapName { get; set; }

		public string Image { get; set; }

		public string EventDate { get; set; }
	}
}
