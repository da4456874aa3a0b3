/*
 * Stores a login user's settings text for one cockpit page, by ids only and with no navigations.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[Serializable]
public class LoginUserCockpitPageSettings : BaseEntity
{
    public int Id { get; set; }
    public int CockpitPageId { get; set; }
    public int LoginUserId { get; set; }
    public string SettingsText { get; set; }
}
