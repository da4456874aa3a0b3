using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// PC client settings of a login user, stored as text.
/// </summary>
[Serializable]
public class LoginUserPCClientSettings : BaseEntity
{
    public int Id { get; set; }
    public int LoginUserId { get; set; }
    public string SettingsText { get; set; }
    public virtual LoginUser LoginUser { get; set; }
}
