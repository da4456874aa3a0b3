using System;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

/// <summary>
/// Name, description and logo of an app in one language.
/// </summary>
[Serializable]
public class AppInfo : BaseEntity, IGlobalizedEntity
{
    public int Id { get; set; }
    public int AppId { get; set; }
    public int LanguageId { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    public string Description { get; set; }
    public string Logo { get; set; }
}
