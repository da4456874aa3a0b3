/*
 * Finds the calculation definition (commission and click-price rules) that applies to one or
 * several events, and offers plain insert, update and filter access to the same table.
 * GetEventCalculationsBase builds one shared query: rows for the given events, for their
 * organizers, and organizer-less defaults, narrowed by tenant, start date, currency, price band
 * and payment method. GetEventCalculationsByDefault sorts that query's rows so the most specific
 * and most generous rule comes first. GetEventCalculationsByEvent picks one rule per event
 * instead. Insert and update methods only stage entities on the shared DbContext; none of them
 * saves.
 */
using System.Linq.Expressions;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class EventCalculationDefinitionRepository : PcClientRepository, IEventCalculationDefinitionRepository
{
    public EventCalculationDefinitionRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public void InsertEventCalculationDefinitions(IList<EventCalculationDefinition> eventCalculationDefinitions)
    {
        DbContext.EventCalculationDefinitions.AddRange(eventCalculationDefinitions);
    }

    public void InsertEventCalculationDefinition(EventCalculationDefinition eventCalculationDefinition)
    {
        Insert(eventCalculationDefinition);
    }

    public void UpdateEventCalculationDefinitions(IList<EventCalculationDefinition> eventCalculationDefinitions)
    {
        foreach (var eventCalculationDefinition in eventCalculationDefinitions)
        {
            UpdateEventCalculationDefinition(eventCalculationDefinition);
        }
    }

    public void UpdateEventCalculationDefinition(EventCalculationDefinition eventCalculationDefinition)
    {
        Update(eventCalculationDefinition);
    }

    /// <summary>
    /// Returns every candidate row for one event, most specific first. For event 42 of organizer 7,
    /// rows keyed (42,7), (0,7) and (0,0) come back in that order, because the event's own id sorts
    /// above 0 and then the organizer id above 0. Ties are broken by the higher Commission, then
    /// the higher ClickPrice.
    /// </summary>
    public IList<EventCalculationDefinition> GetEventCalculationsByDefault(int organizerId, int eventId, int tenantId,
        string currency = default, decimal? price = default, PaymentTypeEnum? paymentType = default)
    {
        // The single event is wrapped in a one-entry dictionary so the multi-event base query can
        // be reused.
        var result = GetEventCalculationsBase(new Dictionary<int, int> { { eventId, organizerId } }, tenantId,
            currency, price, paymentType);

        return result.OrderByDescending(ecd => ecd.EventId)
            .ThenByDescending(ecd => ecd.OrganizerId)
            .ThenByDescending(ecd => ecd.Commission)
            .ThenByDescending(ecd => ecd.ClickPrice)
            .ToList();
    }

    /// <summary>
    /// Returns one definition per key of eventAndOrganizerIds, which maps event id to organizer id.
    /// The rows are loaded once and resolved in memory. Each pick prefers the highest Commission,
    /// then the highest ClickPrice.
    /// </summary>
    public IDictionary<int, EventCalculationDefinition> GetEventCalculationsByEvent(IDictionary<int, int> eventAndOrganizerIds,
        int tenantId, string currency = default, decimal? price = default, PaymentTypeEnum? paymentType = default)
    {
        var result = GetEventCalculationsBase(eventAndOrganizerIds, tenantId, currency, price, paymentType).ToList();

        // A null EventId is read as 0, so organizer and default rows also fall into a key-0 group
        // here. Only real event ids are looked up in it later.
        var eventCalculationByEventId = result
            .GroupBy(ecd => ecd.EventId.GetValueOrDefault())
            .ToDictionary(gby => gby.Key, gby => gby
                .OrderByDescending(ecd => ecd.Commission)
                .ThenByDescending(ecd => ecd.ClickPrice)
                .FirstOrDefault());
        
        // Only rows without an event id are grouped here, under their organizer id, so an event
        // with no rule of its own inherits only its organizer-wide rule.
        var eventCalculationByOrganizerId = result
            .Where(ecd => ecd.EventId.GetValueOrDefault() == default)
            .GroupBy(ecd => ecd.OrganizerId.GetValueOrDefault())
            .ToDictionary(gby => gby.Key, gby => gby
                .OrderByDescending(ecd => ecd.Commission)
                .ThenByDescending(ecd => ecd.ClickPrice)
                .FirstOrDefault());
        
        // The global fallback is a row whose event and organizer ids are both null or 0, again
        // chosen by Commission and then ClickPrice.
        var defaultEventCalculation = result
            .Where(ecd => ecd.EventId.GetValueOrDefault() == default 
                          && ecd.OrganizerId.GetValueOrDefault() == default)
            .OrderByDescending(ecd => ecd.Commission)
            .ThenByDescending(ecd => ecd.ClickPrice)
            .FirstOrDefault();

        var eventCalculationDefinitions = new Dictionary<int, EventCalculationDefinition>();
        foreach (var eventAndOrganizerId in eventAndOrganizerIds)
        {
            EventCalculationDefinition eventCalculationDefinition;
            // Resolution order is event rule, then organizer rule, then the global default. For
            // example, event 42 with no rule of its own but organizer 7 having one gets organizer
            // 7's row.
            if (eventCalculationByEventId.TryGetValue(eventAndOrganizerId.Key, out var eventById))
            {
                eventCalculationDefinition = eventById;
            }
            else
            {
                if (eventCalculationByOrganizerId.TryGetValue(eventAndOrganizerId.Value, out var eventByOrganizerId))
                {
                    eventCalculationDefinition = eventByOrganizerId;
                }
                else
                {
                    eventCalculationDefinition =  defaultEventCalculation;
                }
            }
            
            // The value can be null when neither an event, organizer nor default row matched. Keys
            // cannot collide because they come from a dictionary.
            eventCalculationDefinitions.Add(eventAndOrganizerId.Key, eventCalculationDefinition!);
        }

        return eventCalculationDefinitions;
    }

    /// <summary>
    /// Filters the table directly, without the date, currency, price or payment narrowing. The
    /// tenant filter applies only when a tenant is given.
    /// </summary>
    public IList<EventCalculationDefinition> EventCalculateDefinitions(int? organizerId, int? eventId, int? tenantId = default)
    {
        // With neither an organizer nor an event given, only rows whose event and organizer ids
        // are both null are returned.
        var result = !organizerId.HasValue && !eventId.HasValue
            ? DbContext.EventCalculationDefinitions
                .Where(ecd => ecd.EventId == null && ecd.OrganizerId == null)
                .AsQueryable()
            : DbContext.EventCalculationDefinitions.AsQueryable();

        if (organizerId.HasValue)
        {
            // When only organizerId is given, rows for that organizer with any event id or none
            // pass.
            result = result.Where(ecd => ecd.OrganizerId.Value == organizerId);
        }

        if (eventId.HasValue)
        {
            result = result.Where(ecd => ecd.EventId == eventId);
        }

        if (tenantId.HasValue)
        {
            result = result.Where(ecd => ecd.TenantId == tenantId);
        }

        return result.ToList();
    }

    /// <summary>
    /// Builds a deferred query that runs only when the caller enumerates it, so every optional
    /// filter below is added to the same database query. Null or empty currency, null price and
    /// null payment type each leave their filter off.
    /// </summary>
    private IQueryable<EventCalculationDefinition> GetEventCalculationsBase(IDictionary<int, int> eventAndOrganizerIds, 
        int tenantId, string? currency = default, decimal? price = default, PaymentTypeEnum? paymentType = default)
    {
        var eventIds = eventAndOrganizerIds.Keys;
        var organizerIds = eventAndOrganizerIds.Values.Distinct();
        
        // A row matches when it names one of the events, or has event id 0 and names one of the
        // organizers, or has event id 0 and organizer id 0. It must also belong to the tenant and
        // have started at or before the current local time.
        var result = DbContext.EventCalculationDefinitions
            .Where(ecd => (eventIds.Contains(ecd.EventId!.Value)
                           || (ecd.EventId == 0 && organizerIds.Contains(ecd.OrganizerId!.Value))
                           || (ecd.EventId == 0 && ecd.OrganizerId == 0))
                          && ecd.TenantId == tenantId
                          && ecd.FromDate <= DateTime.Now);

        if (!string.IsNullOrEmpty(currency))
        {
            result = result
                .Where(ecd => ecd.Currency == currency);
        }

        if (price != null)
        {
            // The price band is inclusive at both ends: with FromAmount 0 and ToAmount 100, prices
            // 0 and 100 both match.
            result = result
                .Where(ecd => ecd.FromAmount <= price && ecd.ToAmount >= price);
        }

        // A payment type with no case below adds no filter. Otherwise only rows that enable that
        // method's flag remain.
        if (paymentType != null)
        {
            switch (paymentType.Value)
            {
                case PaymentTypeEnum.Mastercard:
                    result = result.Where(ecd => ecd.PaymentMethodMastercard == true);
                    break;

                case PaymentTypeEnum.Invoice:
                    result = result.Where(ecd => ecd.PaymentMethodInvoice == true);
                    break;

                case PaymentTypeEnum.Reservation:
                    result = result.Where(ecd => ecd.PaymentMethodReservation == true);
                    break;

                case PaymentTypeEnum.Organizer:
                    result = result.Where(ecd => ecd.PaymentMethodOrganizer == true);
                    break;

                case PaymentTypeEnum.Free:
                    result = result.Where(ecd => ecd.PaymentMethodFree == true);
                    break;

                case PaymentTypeEnum.POS:
                    result = result.Where(ecd => ecd.PaymentMethodPos == true);
                    break;

                case PaymentTypeEnum.Visa:
                    result = result.Where(ecd => ecd.PaymentMethodVisa == true);
                    break;

                case PaymentTypeEnum.Amex:
                    result = result.Where(ecd => ecd.PaymentMethodAmexco == true);
                    break;

                case PaymentTypeEnum.Postfinance:
                    result = result.Where(ecd => ecd.PaymentMethodPostfinance == true);
                    break;

                case PaymentTypeEnum.Paypal:
                    result = result.Where(ecd => ecd.PaymentMethodPaypal == true);
                    break;

                case PaymentTypeEnum.Sofort:
                    result = result.Where(ecd => ecd.PaymentMethodSofort == true);
                    break;

                case PaymentTypeEnum.SepaDirectDebit:
                    result = result.Where(ecd => ecd.PaymentMethodELV == true);
                    break;

                case PaymentTypeEnum.Pass:
                    // Pass is matched on the same organizer flag used for Organizer.
                    result = result.Where(ecd => ecd.PaymentMethodOrganizer == true);
                    break;

                case PaymentTypeEnum.Twint:
                    result = result.Where(ecd => ecd.PaymentMethodTwint == true);
                    break;
            }
        }

        return result;
    }
}
