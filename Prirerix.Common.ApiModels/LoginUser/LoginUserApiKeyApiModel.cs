/*
 * Describes one API key of a login user: the owning user id, an application GUID, the key text,
 * the creation time and an active flag.
 */
using System;

namespace Prirerix.Common.ApiModels.LoginUser
{
    public class LoginUserApiKeyApiModel
    {
        public int LoginUserId { get; set; }
        public Guid AppId { get; set; }
        public string ApiKey { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Active { get; set; }
    }
}
