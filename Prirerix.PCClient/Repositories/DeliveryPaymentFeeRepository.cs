/*
 * Stores and queries delivery and payment fee rows on the shared context. GetDefault works through
 * a chain of filters to pick one applicable fee. The first filter keeps the requested payment and
 * delivery pair or the 0/0 fallback. It then keeps event, organizer or global rows, the matching
 * currency, and the matching or wildcard country. Finally it orders the survivors so that the most
 * specific row comes first. GetBaseQuery builds a paged query whose filters are all optional, and
 * the id lookup uses it.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations;

namespace Prirerix.PCClient.Repositories
{
    public class DeliveryPaymentFeeRepository : PcClientRepository, IDeliveryPaymentFeeRepository
    {
        public DeliveryPaymentFeeRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }

        public void InsertDeliveryPaymentFees(IList<DeliveryPaymentFee> deliveryPaymentFees)
        {
            DbContext.DeliveryPaymentFees.AddRange(deliveryPaymentFees);
        }

        public void UpdateDeliveryPaymentFees(IList<DeliveryPaymentFee> deliveryPaymentFees)
        {
            foreach (var deliveryPaymentFee in deliveryPaymentFees)
            {
                UpdateDeliveryPaymentFee(deliveryPaymentFee);
            }
        }

        public void InsertDeliveryPaymentFee(DeliveryPaymentFee deliveryPaymentFee)
        {
            Insert(deliveryPaymentFee);
        }

        public void UpdateDeliveryPaymentFee(DeliveryPaymentFee deliveryPaymentFee)
        {
            Update(deliveryPaymentFee);
        }

        /// <summary>
        /// The page size follows the number of requested ids, so every match is returned;
        /// ids must be unique or ToDictionary throws.
        /// </summary>
        public IDictionary<int, DeliveryPaymentFee> GetDeliveryPaymentFeesByIds(IList<int> ids)
        {
            // When ids is null, GetBaseQuery skips the id filter and the first 100 rows in its
            // fixed order come back, keyed by Id. For ids [3, 7], Take(2) is applied.
            return GetBaseQuery(ids, numberToTake: ids?.Count ?? 100).ToDictionary(dpf => dpf.Id, dpf => dpf);
        }

        public DeliveryPaymentFee GetDefault(int paymentMethodId, int deliveryMethodId, string currency, IList<int> eventIds = null, string countryIsoCode = null)
        {
            IQueryable<DeliveryPaymentFee>? result = DbContext.DeliveryPaymentFees.AsQueryable();

            // Rows with PaymentMethodId 0 and DeliveryMethodId 0 act as a fallback that matches
            // any requested pair.
            result = result.Where(ic => (ic.PaymentMethodId == paymentMethodId && ic.DeliveryMethodId == deliveryMethodId) ||
            (ic.PaymentMethodId == 0 && ic.DeliveryMethodId == 0));

            if (eventIds != null)
            {
                // Three kinds of rows pass this filter. The first is a fee bound to one of the
                // given events. The second is a fully global fee with no event and no organizer.
                // The third is an organizer-level fee whose organizer owns any of the given
                // events. Without eventIds, rows of every scope pass.
                result = result.Where(ic => (ic.EventId.HasValue && eventIds.Contains(ic.EventId.Value)) || (ic.EventId == null && ic.OrganizerId == null) ||
                (ic.EventId == null && ic.Organizer.Events.Any(e => eventIds.Contains(e.Id))));
            }

            result = result.Where(ic => ic.Currency == currency);
            // A country code of "0" or null works as a wildcard beside the exact code.
            result = result.Where(ic => ic.CountryCode == countryIsoCode || ic.CountryCode == "0" || ic.CountryCode == null);


            result.ToList();
            // Ordering descending puts the more specific rows first. For example, with equal event
            // and organizer, a fee for pair 2/5 beats the 0/0 fallback because 2 > 0.
            // FirstOrDefault yields null when no row survives the filters.
            return result.OrderByDescending(dpf => dpf.EventId).ThenByDescending(dpf => dpf.OrganizerId).ThenByDescending(dpf => dpf.PaymentMethodId).ThenByDescending(dpf => dpf.DeliveryMethodId).ThenByDescending(dpf => dpf.CountryCode).FirstOrDefault();
        }

        /// <summary>
        /// Each filter is applied only when its argument is given. Empty strings for countryCode
        /// and currency count as absent.
        /// </summary>
        private IQueryable<DeliveryPaymentFee> GetBaseQuery(IList<int> ids = null, string countryCode = null,
            int? organizerId = null, int? eventId = null, string currency = null, decimal? price = null, decimal? costPercentage = null,
            PaymentTypeEnum? paymentMethodId = null, DeliveryMethodEnum? deliveryMethodId = null, int numberToTake = 100, int numberToSkip = 0)
        {
            IQueryable<DeliveryPaymentFee>? result = DbContext.DeliveryPaymentFees.AsQueryable();

            if (ids != null)
            {
                result = result.Where(dpf => ids.Contains(dpf.Id));
            }

            if (!string.IsNullOrEmpty(countryCode))
            {
                result = result.Where(dpf => dpf.CountryCode == countryCode);
            }

            if (organizerId.HasValue)
            {
                result = result.Where(dpf => dpf.OrganizerId == organizerId);
            }

            if (eventId.HasValue)
            {
                result = result.Where(dpf => dpf.EventId == eventId);
            }

            if (!string.IsNullOrEmpty(currency))
            {
                result = result.Where(dpf => dpf.Currency == currency);
            }

            if (price.HasValue)
            {
                result = result.Where(dpf => dpf.Price == price);
            }

            if (costPercentage.HasValue)
            {
                result = result.Where(dpf => dpf.CostPercentage == costPercentage);
            }

            if (paymentMethodId.HasValue)
            {
                // The enum is cast to int because the entity stores the method ids as ints.
                result = result.Where(dpf => dpf.PaymentMethodId == (int)paymentMethodId);
            }

            if (deliveryMethodId.HasValue)
            {
                result = result.Where(dpf => dpf.DeliveryMethodId == (int)deliveryMethodId);
            }

            // A fixed ordering gives Skip and Take a defined sequence to page through.
            result = result.OrderBy(dpf => dpf.CountryCode).
                ThenBy(dpf => dpf.OrganizerId).
                ThenBy(dpf => dpf.EventId).
                ThenBy(dpf => dpf.Currency);

            //if we have to skip...
            if (numberToSkip > 0)
            {
                // Skip is added only for positive values, so 0 or a negative number means start
                // from the first row.
                result = result.Skip(numberToSkip);
            }

            //in any case take around 100 take max...
            result = result.Take(numberToTake);

            // The query is returned without running, so the caller decides when it executes.
            return result;
            
        }
    }
}
