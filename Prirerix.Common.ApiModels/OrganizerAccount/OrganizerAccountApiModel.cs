/*
 * Organizer account with its id, owning organizer and currency text. The Model.OrganizerAccount
 * constructor copies those three fields; the parameterless one leaves them at defaults.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrganizerAccount
{
    public class OrganizerAccountApiModel
    {
        public int Id { get; set; }

        public int OrganizerId { get; set; }

        public string Currency { get; set; }

        public OrganizerAccountApiModel()
        {
        }

        public OrganizerAccountApiModel(Model.OrganizerAccount organizerAccount)
        {
            Id = organizerAccount.Id;
            Currency = organizerAccount.Currency;
            OrganizerId = organizerAccount.OrganizerId;
        }
    }
}
