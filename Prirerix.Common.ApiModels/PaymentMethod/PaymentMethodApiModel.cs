/*
 * Payment method with a numeric id, a description and a detail text.
 */
namespace Prirerix.Common.ApiModels.PaymentMethod
{
    public class PaymentMethodApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public string Detail { get; set; }
    }
}
