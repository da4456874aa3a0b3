/*
 * Contract for syncing event calculation definitions, optionally for one organizer or event, and
 * for looking them up by default for one event or per event for a tenant.
 */
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IEventCalculationDefinitionBusinessLogic
    {
        Task SyncEventCalculateDefinitions(int? organizerId = null, int? eventId = null);

        IList<EventCalculationDefinition> GetEventCalculationsByDefault(int organizerId, int eventId, int tenantId,
            string currency = null, decimal? price = null, PaymentTypeEnum? paymentType = null);

        /// <summary>
        /// Currency, price and payment type are optional in both lookups.
        /// </summary>
        IDictionary<int, EventCalculationDefinition> GetEventCalculationsByEvent(IDictionary<int, int> eventAndOrganizerIds, int tenantId,
            string currency = null, decimal? price = null, PaymentTypeEnum? paymentType = null);
    }
}
