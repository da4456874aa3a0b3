/*
 * Holds one language's event name and organizer-on-tickets text, linked by EventId and LanguageId
 * and filled from the API by MapEventInfoApiModel.
 */
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    /// <summary>
    /// Texts of an event in one language.
    /// </summary>
    public class EventInfo : SyncModel, IGlobalizedEntity
    {
        public int EventId { get; set; }
        public int LanguageId { get; set; }
        public string? Name { get; set; }
        public string? OrganizerNameOnTickets { get; set; }

        public virtual Event? Event { get; set; }
    }
}
