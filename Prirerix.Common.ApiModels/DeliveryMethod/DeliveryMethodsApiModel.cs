/*
 * Wraps a list of delivery method models so the whole set can be returned as one object.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.DeliveryMethod
{
    /// <summary>
    /// DeliveryMethod API model
    /// </summary>
    public class DeliveryMethodsApiModel
    {
        public IList<DeliveryMethodApiModel> DeliveryMethods { get; set; }
    }
}
