using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// API client credentials of a login user.
/// </summary>
[Serializable]
public class LoginUserApiClient : BaseEntity
{
    public int Id { get; set; }
    public int LoginUserId { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public DateTime DateCreated { get; set; }
    public virtual LoginUser LoginUser { get; set; }
}
