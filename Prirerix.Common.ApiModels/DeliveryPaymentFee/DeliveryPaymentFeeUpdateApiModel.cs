using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.DeliveryPaymentFee
{
    /// <summary>
    /// DeliveryPaymentFee API model
    /// </summary>
    public class DeliveryPaymentFeeUpdateApiModel : ApiModels.Base.DeliveryPaymentFeeApiModel
    {
        /// <summary>
        /// This carries only the base fields, with no Id.
        /// </summary>
        public DeliveryPaymentFeeUpdateApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps a DeliveryPaymentFee to a Delivery API model
        /// </summary>
        public DeliveryPaymentFeeUpdateApiModel(Model.DeliveryPaymentFee deliveryPaymentFee) : base(deliveryPaymentFee)
        {
        }
    }
}
