/*
 * Wraps a list of customer models under the name Buyers.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Organizer
{
    public class CustomersApiModel
    {
        #region Properties

        public IList<CustomerApiModel> Buyers { get; set; }

        #endregion
    }
}
