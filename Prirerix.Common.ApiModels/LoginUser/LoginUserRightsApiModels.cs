/*
 * Returns a username with its rights. Each right entry holds the right id, its group and the user
 * id, an optional organizer and event scope with display names, and whether the organizer is the
 * user's own.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.LoginUser
{

    public class LoginUserRightsGetApiModel : Base.BaseApiModel
    {
        public string Username { get; set; }
        public IList<LoginUserRightApiModel> LoginUserRights { get; set; }
    }

    public class LoginUserRightApiModel
    {
        public int Id { get; set; }
        public int RightId { get; set; }
        public int RightsGroupId { get; set; }
        public int? OrganizerId { get; set; }
        public int? EventId { get; set; }
        public int LoginUserId { get; set; }
        public string EventName { get; set; }
        public string OrganizerName { get; set; }
        public bool IsOwnOrganizerRight { get; set; }

    }
}
