/*
 * Assignable rights for the logged-in user, grouped into two maps from an int id to a list of
 * rights. The constructor creates both maps empty, so a new instance never returns null for them.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Right
{
    public class LoginUserAssignableRightsApiModel
    {
        public IDictionary<int, IList<AssignableRightApiModel>> Organizers { get; set; }
        public IDictionary<int, IList<AssignableRightApiModel>> Events { get; set; }

        public LoginUserAssignableRightsApiModel()
        {
            Organizers = new Dictionary<int, IList<AssignableRightApiModel>>();
            Events = new Dictionary<int, IList<AssignableRightApiModel>>();
        }
    }
}
