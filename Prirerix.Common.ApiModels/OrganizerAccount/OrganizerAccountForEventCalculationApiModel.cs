/*
 * Holds a list of organizer accounts under OrganizerAccounts, with no checks.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrganizerAccount
{
    public class OrganizerAccountForEventCalculationApiModel
    {
        public IList<OrganizerAccountApiModel> OrganizerAccounts { get; set; }
    }
}
