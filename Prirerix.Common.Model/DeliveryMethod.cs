using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Lookup row: delivery fees refer to it through DeliveryPaymentFee.DeliveryMethodId.
    /// </summary>
    [Serializable]
    public class DeliveryMethod : BaseEntity
    {
        /// <summary>
        /// Id of Delivery method
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Name of Delivery method
        /// </summary>
        public string Name { get; set; }
    }
}
