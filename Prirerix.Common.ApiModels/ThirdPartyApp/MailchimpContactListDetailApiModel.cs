/*
 * One Mailchimp list entry; unlike the Brevo entry, its id is a string.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class MailchimpContactListDetailApiModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
