/*
 * Pairs the list of subscribed users with a total count that is held apart from the list.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class SubscribedLoginUsersApiModel
    {
        public IList<SubscribedLoginUserApiModel> SubscribedLoginUsers { get; set; }
        public int TotalNumberOfSubscribedLoginUsers { get; set; }
    }
}
