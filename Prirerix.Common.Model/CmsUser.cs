using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// User of the content management system.
/// </summary>
[Serializable]
public class CmsUser : BaseEntity
{
    public int Id { get; set; }
    public string LastName { get; set; }
    public string FirstName { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string Email { get; set; }
}
