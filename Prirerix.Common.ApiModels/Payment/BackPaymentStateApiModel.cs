/*
 * Pairs a back-payment state's numeric id with its description text.
 */
namespace Prirerix.Common.ApiModels.Payment
{
    public class BackPaymentStateApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
