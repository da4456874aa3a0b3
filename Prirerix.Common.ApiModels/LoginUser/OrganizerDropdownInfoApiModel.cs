/*
 * Reuses the base organizer model for dropdown entries; both constructors only forward to the
 * base.
 */
namespace Prirerix.Common.ApiModels.LoginUser
{
    public class OrganizerDropdownInfoApiModel : Base.OrganizerApiModel
    {
        public OrganizerDropdownInfoApiModel() : base() { }

        public OrganizerDropdownInfoApiModel(Model.Organizer organizer) : base(organizer)
        {
        }
    }
}
