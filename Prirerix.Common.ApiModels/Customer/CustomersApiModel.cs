using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Customer
{
    /// <summary>
    /// Customer API model
    /// </summary>
    public class CustomersApiModel
    {
        /// <summary>
        /// Collection of customers
        /// </summary>
        public IList<CustomerApiModel> Customers { get; set; }
    }
}
