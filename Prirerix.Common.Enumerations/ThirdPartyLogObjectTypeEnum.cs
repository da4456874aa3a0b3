/*
 * Numbers the kinds of external objects that a third-party log entry can refer to. Each member
 * carries a ScanEntryStatusLocalizedName attribute whose key equals the member's own name and
 * whose resource type is ThirdPartyLogObjectTypeEnumDescriptions.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ThirdPartyLogObjectTypeEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum ThirdPartyLogObjectTypeEnum
    {
        [ScanEntryStatusLocalizedName("HubSpotContact", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        HubSpotContact = 1,

        [ScanEntryStatusLocalizedName("HubSpotDeal", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        HubSpotDeal = 2,

        [ScanEntryStatusLocalizedName("BrevoContact", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        BrevoContact = 3,

        [ScanEntryStatusLocalizedName("BrevoEvent", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        BrevoEvent = 4,

        [ScanEntryStatusLocalizedName("MailchimpContact", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        MailchimpContact = 5,

        [ScanEntryStatusLocalizedName("MailchimpEvent", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        MailchimpEvent = 6,

        [ScanEntryStatusLocalizedName("MailchimpTag", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        MailchimpTag = 7,

        /// <summary>
        /// Value 8 comes after the Mailchimp members, so the values are not grouped by name prefix;
        /// select members by name, not by numeric range.
        /// </summary>
        [ScanEntryStatusLocalizedName("HubSpotLineItem", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        HubSpotLineItem = 8,

        /// <summary>
        /// NautJourney = 9 is the highest value, and 0 is no member.
        /// </summary>
        [ScanEntryStatusLocalizedName("NautJourney", typeof(ThirdPartyLogObjectTypeEnumDescriptions))]
        NautJourney = 9
    }
}
