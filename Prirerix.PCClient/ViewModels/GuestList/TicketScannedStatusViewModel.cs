/*
 * Plain data holder that pairs a numeric id with a description.
 */
namespace Prirerix.PCClient.ViewModels.GuestList
{
    public class TicketScannedStatusViewModel
    {
        public string Description { get; set; }

        public int Id { get; set; }
    }
}
