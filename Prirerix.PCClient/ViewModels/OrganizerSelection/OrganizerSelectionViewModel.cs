/*
 * Pairs an organizer's Id and Username for selection, copying both once at construction with no
 * change notifications.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ViewModels.OrganizerSelection
{
    public class OrganizerSelectionViewModel
    {
        public int Id { get; set; }

        public string Username { get; set; }

        public OrganizerSelectionViewModel(Organizer organizer)
        {
            Id = organizer.Id;
            Username = organizer.Username;
        }
    }
}
