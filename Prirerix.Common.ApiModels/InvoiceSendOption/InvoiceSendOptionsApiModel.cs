/*
 * Wraps the invoice send options in one list-valued property for transfer.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.InvoiceSendOption
{
    public class InvoiceSendOptionsApiModel
    {
        public IList<InvoiceSendOptionApiModel> InvoiceSendOptions { get; set; }
    }
}
