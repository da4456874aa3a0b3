/*
 * Id and name of a ticket type offered for seatmap copying.
 */
namespace Prirerix.Common.ApiModels.TicketType
{
    public class SeatmapCopyTicketTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
