/*
 * Mailchimp contact lists as a single Lists property, with no separate count.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class MailchimpContactListApiModel
    {
        public List<MailchimpContactListDetailApiModel> Lists { get; set; }
    }
}
