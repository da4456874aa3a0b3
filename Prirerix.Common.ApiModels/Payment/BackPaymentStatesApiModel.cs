/*
 * Wraps a list of back-payment states so they travel as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Payment
{
    public class BackPaymentStatesApiModel
    {
        public IList<BackPaymentStateApiModel> BackPaymentStates { get; set; }
    }
}
