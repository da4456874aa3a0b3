/*
 * Contract for counting and syncing delivery and payment fees, filtered by optional organizer,
 * event, currency and country code.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IDeliveryPaymentFeeBusinessLogic
    {
        int CountDeliveryPaymentFees(int? organizerId = null, int? eventId = null,
            string? currency = null, string? countryCode = null);

        /// <summary>
        /// Paged with take before skip; the defaults fetch the first 100.
        /// </summary>
        Task SyncDeliveryPaymentFees(int? organizerId = null, int? eventId = null, string currency = null, string? countryCode = null, int numberToTake = 100, int numberToSkip = 0);
    }
}
