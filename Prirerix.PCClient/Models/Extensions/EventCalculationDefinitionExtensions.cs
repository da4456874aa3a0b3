/*
 * Copies an event calculation definition from the API model onto the local entity, one property at
 * a time, with no conversion or checks. Each row carries an organizer, event, tenant and currency
 * scope, and an amount band from FromAmount to ToAmount that applies from FromDate. It also holds
 * a commission, a click price, a value per payment method and a minimum fee.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class EventCalculationDefinitionExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local EventCalculationDefinition.
    /// </summary>
    public static void MapEventCalculationDefinitionApiModel(this EventCalculationDefinition eventCalculationDefinition, Prirerix.Common.ApiModels.EventCalculationDefinition.EventCalculationDefinitionApiModel eventCalculationDefinitionApiModel)
    {
        // Id takes the server's key, so mapping onto a fresh entity yields a row keyed like the
        // server record.
        eventCalculationDefinition.Id = eventCalculationDefinitionApiModel.Id;
        eventCalculationDefinition.FromDate = eventCalculationDefinitionApiModel.FromDate;
        eventCalculationDefinition.OrganizerId = eventCalculationDefinitionApiModel.OrganizerId;
        eventCalculationDefinition.EventId = eventCalculationDefinitionApiModel.EventId;
        eventCalculationDefinition.Currency = eventCalculationDefinitionApiModel.Currency;
        // FromAmount and ToAmount are copied as given; nothing here checks that the band is
        // ordered or that bands do not overlap.
        eventCalculationDefinition.FromAmount = eventCalculationDefinitionApiModel.FromAmount;
        eventCalculationDefinition.ToAmount = eventCalculationDefinitionApiModel.ToAmount;
        eventCalculationDefinition.Commission = eventCalculationDefinitionApiModel.Commission;
        eventCalculationDefinition.ClickPrice = eventCalculationDefinitionApiModel.ClickPrice;
        eventCalculationDefinition.TenantId = eventCalculationDefinitionApiModel.TenantId;
        // Each payment method value is taken from the API property of the same name. A property
        // left out of this list keeps whatever the local object already held, so a new payment
        // method needs its own line here.
        eventCalculationDefinition.PaymentMethodInvoice = eventCalculationDefinitionApiModel.PaymentMethodInvoice;
        eventCalculationDefinition.PaymentMethodEmailInvoice = eventCalculationDefinitionApiModel.PaymentMethodEmailInvoice;
        eventCalculationDefinition.PaymentMethodCreditcard = eventCalculationDefinitionApiModel.PaymentMethodCreditcard;
        eventCalculationDefinition.PaymentMethodPos = eventCalculationDefinitionApiModel.PaymentMethodPos;
        eventCalculationDefinition.PaymentMethodOrganizerPos = eventCalculationDefinitionApiModel.PaymentMethodOrganizerPos;
        eventCalculationDefinition.PaymentMethodReservation = eventCalculationDefinitionApiModel.PaymentMethodReservation;
        eventCalculationDefinition.PaymentMethodOrganizer = eventCalculationDefinitionApiModel.PaymentMethodOrganizer;
        eventCalculationDefinition.PaymentMethodFree = eventCalculationDefinitionApiModel.PaymentMethodFree;
        eventCalculationDefinition.PaymentMethodVisa = eventCalculationDefinitionApiModel.PaymentMethodVisa;
        eventCalculationDefinition.PaymentMethodMastercard = eventCalculationDefinitionApiModel.PaymentMethodMastercard;
        eventCalculationDefinition.PaymentMethodAmexco = eventCalculationDefinitionApiModel.PaymentMethodAmexco;
        eventCalculationDefinition.PaymentMethodPostfinance = eventCalculationDefinitionApiModel.PaymentMethodPostfinance;
        eventCalculationDefinition.PaymentMethodPaypal = eventCalculationDefinitionApiModel.PaymentMethodPaypal;
        eventCalculationDefinition.PaymentMethodSofort = eventCalculationDefinitionApiModel.PaymentMethodSofort;
        eventCalculationDefinition.PaymentMethodELV = eventCalculationDefinitionApiModel.PaymentMethodELV;
        eventCalculationDefinition.PaymentMethodTwint = eventCalculationDefinitionApiModel.PaymentMethodTwint;
        // MinimumFee is copied last, but the order of these assignments does not matter, since
        // none of them reads another.
        eventCalculationDefinition.MinimumFee = eventCalculationDefinitionApiModel.MinimumFee;
    }
}
