using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Tenant a login user belongs to.
/// </summary>
[Serializable]
public class LoginUserTenant : BaseEntity
{
    public int Id { get; set; }
    public int LoginUserId { get; set; }
    public int TenantId { get; set; }
    public virtual LoginUser LoginUser { get; set; }
    public virtual Tenant Tenant { get; set; }
}
