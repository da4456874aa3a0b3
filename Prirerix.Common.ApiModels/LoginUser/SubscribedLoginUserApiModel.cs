/*
 * Describes one subscribed login user by id, username, numeric status and whether it may be
 * edited.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class SubscribedLoginUserApiModel
    {
        public int LoginUserId { get; set; }
        public string Username { get; set; }
        public int Status { get; set; }
        public bool IsEditable { get; set; }
    }
}
