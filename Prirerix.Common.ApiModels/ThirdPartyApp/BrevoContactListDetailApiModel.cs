/*
 * One Brevo contact list entry: numeric id, name and subscriber total as plain settable
 * properties.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class BrevoContactListDetailApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int TotalSubscribers { get; set; }
    }
}
