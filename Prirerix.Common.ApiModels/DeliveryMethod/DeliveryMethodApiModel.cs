/*
 * Holds a delivery method's identifier, Description and separate Detail string, all set directly
 * by callers.
 */
namespace Prirerix.Common.ApiModels.DeliveryMethod
{
    /// <summary>
    /// DeliveryMethod API model
    /// </summary>
    public class DeliveryMethodApiModel
    {
        public int Id { get; set;  }

        public string Description { get; set; }
        public string Detail { get; set; }
    }
}
