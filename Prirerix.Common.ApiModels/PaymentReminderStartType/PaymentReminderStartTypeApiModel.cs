/*
 * Pairs a payment reminder start type's numeric id with its description.
 */
namespace Prirerix.Common.ApiModels.PaymentReminderStartType
{
    public class PaymentReminderStartTypeApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
