/*
 * SMTP settings of an organizer: the base type copies the shared settings from the model, and this
 * class adds an Id that must be at least 1 when validated.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrganizerSmtpSettings
{
    public class OrganizerSmtpSettingsApiModel : Base.OrganizerSmtpSettingsApiModel
    {
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public OrganizerSmtpSettingsApiModel()
        {
        }

        public OrganizerSmtpSettingsApiModel(Model.OrganizerSmtpSettings organizerSmtpSettings) : base(organizerSmtpSettings)
        {
            Id = organizerSmtpSettings.Id;
        }
    }
}
