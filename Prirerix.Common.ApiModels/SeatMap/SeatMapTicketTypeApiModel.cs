/*
 * Ticket type reference that holds only an Id, as used in SeatApiModel.TicketTypes.
 */
namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatMapTicketTypeApiModel
	{
		public int Id { get; set; }
	}
}
