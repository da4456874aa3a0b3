/*
 * Status id and description. It shares its class name with SeatMap.SeatStatusApiModel, so code
 * importing both namespaces must qualify it.
 */
namespace Prirerix.Common.ApiModels.SeatStatus
{
	public class SeatStatusApiModel
	{
		public int Id { get; set; }
		public string Description { get; set; }
	}
}
