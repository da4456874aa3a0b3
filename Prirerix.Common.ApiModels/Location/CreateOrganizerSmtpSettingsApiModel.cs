/*
 * Inherits all organizer SMTP settings members from the base model and adds none.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Location
{ 
    public class CreateOrganizerSmtpSettingsApiModel : OrganizerSmtpSettingsApiModel
    {
    }
}
