/*
 * Pairs a payment entry type's numeric id with its description.
 */
namespace Prirerix.Common.ApiModels.PaymentEntryType
{
    public class PaymentEntryTypeApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
