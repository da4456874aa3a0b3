using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// API key of a login user for one app.
/// </summary>
[Serializable]
public class LoginUserApiKey : BaseEntity
{
    public int Id { get; set; }
    public int LoginUserId { get; set; }
    public Guid AppId { get; set; }
    public string ApiKey { get; set; }
    public DateTime DateCreated { get; set; }
    public bool Active { get; set; }
    public virtual LoginUser LoginUser { get; set; }
}
