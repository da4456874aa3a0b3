using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.DeliveryPaymentFee
{
    /// <summary>
    /// Delivery Payment API model
    /// </summary>
    public class DeliveryPaymentFeeApiModel : ApiModels.Base.DeliveryPaymentFeeApiModel
    {
        /// <summary>
        /// An id below 1 fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public DeliveryPaymentFeeApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps a DeliveryPaymentFee to a Delivery API model
        /// </summary>
        public DeliveryPaymentFeeApiModel(Model.DeliveryPaymentFee deliveryPaymentFee) : base(deliveryPaymentFee)
        {
            Id = deliveryPaymentFee.Id;
        }
    }
}
