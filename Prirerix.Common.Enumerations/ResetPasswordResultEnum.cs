using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ResetPasswordResultEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// ResetPasswordResultEnum
    /// </summary>
    public enum ResetPasswordResultEnum
    {
        /// <summary>
        /// MailSent
        /// </summary>
        [LocalizedDescription("MailSent", typeof(ResetPasswordResultEnumDescriptions))]
        MailSent,
        /// <summary>
        /// EMailNotFound
        /// </summary>
        [LocalizedDescription("EMailNotFound", typeof(ResetPasswordResultEnumDescriptions))]
        EMailNotFound,
        /// <summary>
        /// UserIsGuestOnly
        /// </summary>
        [LocalizedDescription("UserIsGuestOnly", typeof(ResetPasswordResultEnumDescriptions))]
        UserIsGuestOnly,
        /// <summary>
        /// UserIsInactive
        /// </summary>
        [LocalizedDescription("UserIsInactive", typeof(ResetPasswordResultEnumDescriptions))]
        UserIsInactive,
        /// <summary>
        /// ResetFailed
        /// </summary>
        [LocalizedDescription("ResetFailed", typeof(ResetPasswordResultEnumDescriptions))]
        ResetFailed
    }
}
