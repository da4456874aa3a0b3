/*
 * Catalogue entry for an app with sort order, active and always-installed flags, a provider name,
 * a notification address and its per-organizer installations.
 */
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class App : BaseEntity
{
    public int Id { get; set; }
    public int SortOrder { get; set; }
    public bool AlwaysInstalled { get; set; }
    public bool IsActive { get; set; }
    public string Provider { get; set; }
    public string NotificationEmail { get; set; }

    public virtual IList<OrganizerApp> OrganizerApps { get; set; }
}
