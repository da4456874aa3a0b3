/*
 * Wraps a list of organizer accounts under OrganizerAccounts.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerAccount
{
    public class OrganizerAccountsApiModel
    {
        public IList<OrganizerAccountApiModel> OrganizerAccounts { get; set; }
    }
}
