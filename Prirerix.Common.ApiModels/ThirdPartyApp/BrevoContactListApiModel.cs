/*
 * Brevo contact lists: the list entries plus a Count set on its own, not computed from Lists.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ThirdPartyApp
{
    public class BrevoContactListApiModel
    {
        public List<BrevoContactListDetailApiModel> Lists { get; set; }
        public int Count { get; set; }
    }
}
