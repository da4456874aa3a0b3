using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Right of a login user, scoped to an event, an organizer or neither.
/// </summary>
[Serializable]
public class LoginUserRight : BaseEntity
{
    public int Id { get; set; }
    public int LoginUserId { get; set; }
    public int? OrganizerId { get; set; }
    public int? EventId { get; set; }
    public int RightId { get; set; }
    public virtual LoginUser LoginUser { get; set; }
    public virtual Organizer Organizer { get; set; }
    public virtual Event Event { get; set; }
    public virtual Right Right { get; set; }
}
