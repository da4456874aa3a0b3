/*
 * Carries an organizer's SMTP host, user, password and sender address, each limited to 50
 * characters, and copies all five values from a Model.OrganizerSmtpSettings entity.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class OrganizerSmtpSettingsApiModel : BaseApiModel
    {
        /// <summary>
        /// Required never fails on this non-nullable int, so an unset OrganizerId arrives as 0.
        /// </summary>
        [Required]
        public int OrganizerId { get; set; }

        /// <summary>
        /// MaxLength lets null through, so each SMTP value is optional at validation.
        /// </summary>
        [MaxLength(50)]
        public string SmtpHost { get; set; }

        [MaxLength(50)]
        public string SmtpUser { get; set; }

        [MaxLength(50)]
        public string SmtpPassword { get; set; }

        [MaxLength(50)]
        public string SenderEmail { get; set; }

        #region Constructors

        public OrganizerSmtpSettingsApiModel()
        {
        }

        public OrganizerSmtpSettingsApiModel(Model.OrganizerSmtpSettings organizerSmtpSettings)
        {
            OrganizerId = organizerSmtpSettings.OrganizerId;
            SmtpHost = organizerSmtpSettings.SmtpHost;
            SmtpUser = organizerSmtpSettings.SmtpUser;
            SmtpPassword = organizerSmtpSettings.SmtpPassword;
            SenderEmail = organizerSmtpSettings.SenderEmail;
        }

        #endregion
    }
}
