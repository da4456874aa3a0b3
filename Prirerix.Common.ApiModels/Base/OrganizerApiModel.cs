/*
 * Exposes an organizer's id, address id, username and tenant, copied from a Model.Organizer
 * entity.
 */
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class OrganizerApiModel : BaseApiModel, IOrganizerApiModel
    {
        public int Id { get; set; }
        public int AddressId { get; set; }
        public string Username { get; set; }

        public TenantEnum TenantId { get; set; }

        #region Constructors

        public OrganizerApiModel()
        {
        }

        public OrganizerApiModel(Model.Organizer organizer)
        {
            Id = organizer.Id;
            // A missing address on the entity becomes 0 here.
            AddressId = organizer.AddressId.GetValueOrDefault(0);
            Username = organizer.Username;
            // The cast turns the stored int into TenantEnum without checking that it is a defined
            // member.
            TenantId = (TenantEnum)organizer.TenantId;
        }

        #endregion
    }
}
