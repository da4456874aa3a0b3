/*
 * Payment method group with a numeric id, a name and an integer Order value.
 */
namespace Prirerix.Common.ApiModels.PaymentMethodGroup
{
    public class PaymentMethodGroupApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }
    }
}
