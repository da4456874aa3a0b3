/*
 * Pulls delivery payment fees from the API into the local store, filtered by organizer, event,
 * currency and country code. CountDeliveryPaymentFees gives the server total for the same filters,
 * so a caller can page through SyncDeliveryPaymentFees with numberToTake and numberToSkip. Each
 * fetched fee is matched to a local row by Id and either updated in place or inserted. Nothing
 * happens offline, and the count then reads 0.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class DeliveryPaymentFeeBusinessLogic : IDeliveryPaymentFeeBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly IDeliveryPaymentFeeRepository _deliveryPaymentFeeRepository;

    public DeliveryPaymentFeeBusinessLogic(
        VellaTro vellaTro,
        IDeliveryPaymentFeeRepository deliveryPaymentFeeRepository)
    {
        _vellaTro = vellaTro;
        _deliveryPaymentFeeRepository = deliveryPaymentFeeRepository;
    }

    /// <summary>
    /// Blocks on Result while the API count runs on the thread pool. The third filter is passed as
    /// default, the same as in SyncDeliveryPaymentFees, so the count matches what the sync fetches.
    /// </summary>
    public int CountDeliveryPaymentFees(
        int? organizerId = null,
        int? eventId = null,
        string? currency = null,
        string? countryCode = null)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return 0;
        }
        return Task.Run(() =>
        {
            return _vellaTro.CountDeliveryPaymentFees(organizerId, eventId,
            default, currency, countryCode);
        }).Result;
    }

    /// <summary>
    /// The parameter order is numberToTake then numberToSkip, the reverse of the badge sync, and
    /// the API call receives them in that order. For example, take 100 and skip 200 fetches the
    /// third block of 100.
    /// </summary>
    public async Task SyncDeliveryPaymentFees(
        int? organizerId = null,
        int? eventId = null,
        string? currency = null,
        string? countryCode = null,
        int numberToTake = 100,
        int numberToSkip = 0)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }

        var deliveryPaymentFeeList = await _vellaTro.GetDeliveryPaymentFees(
            organizerId, eventId, default, currency, countryCode, numberToTake, numberToSkip);
        // A null or empty result returns before any repository work, so the commit below only runs
        // once at least one fee was fetched.
        if (deliveryPaymentFeeList == null || deliveryPaymentFeeList?.Count == 0) return;

        var deliveryPaymentFeeIds = deliveryPaymentFeeList.Select(bs => bs.Id).ToList();
        // Keyed by the server Id of each fee, which is then used as it is returned, without
        // falling back to an empty dictionary.
        var deliveryPaymentFeeDictionary = _deliveryPaymentFeeRepository.GetDeliveryPaymentFeesByIds(deliveryPaymentFeeIds);

        var deliveryPaymentFeesForUpdate = new List<DeliveryPaymentFee>();
        var deliveryPaymentFeeForInsert = new List<DeliveryPaymentFee>();
        foreach (var deliveryPaymentFeeApiModel in deliveryPaymentFeeList!)
        {
            bool doContainsKey = deliveryPaymentFeeDictionary!.ContainsKey(deliveryPaymentFeeApiModel.Id);

            var deliveryPaymentFee = doContainsKey
                ? deliveryPaymentFeeDictionary[deliveryPaymentFeeApiModel.Id]
                : new DeliveryPaymentFee();
            // For existing Ids the remote values are written onto the repository's own instance;
            // new Ids get a fresh entity.
            deliveryPaymentFee.MapDeliveryPaymentFeeApiModel(deliveryPaymentFeeApiModel);
            if (doContainsKey)
            {
                deliveryPaymentFeesForUpdate.Add(deliveryPaymentFee);
            }
            else
            {
                deliveryPaymentFeeForInsert.Add(deliveryPaymentFee);
            }
        }
        if (deliveryPaymentFeeForInsert.Any() == true)
        {
            _deliveryPaymentFeeRepository.InsertDeliveryPaymentFees(deliveryPaymentFeeForInsert);
        }
        if (deliveryPaymentFeesForUpdate.Any() == true)
        {
            _deliveryPaymentFeeRepository.UpdateDeliveryPaymentFees(deliveryPaymentFeesForUpdate);
        }
        // No fee is skipped in the loop, so each fetched fee lands in exactly one list and this
        // commit always has something to save.
        _deliveryPaymentFeeRepository.Commit();
    }
}
