/*
 * One calculation definition: a currency, an amount band from FromAmount to ToAmount, and click
 * price, commission and VAT values. OrganizerId and EventId are nullable, so either may be absent.
 */
namespace Prirerix.Common.ApiModels.Event.ManageEvents
{
    public class EventCalculationDefinitionApiModel
    {
        public string Currency { get; set; }
        public decimal FromAmount { get; set; }
        public decimal ToAmount { get; set; }
        public decimal ClickPrice { get; set; }
        public decimal Commission { get; set; }
        public decimal Vat { get; set; }
        public int? OrganizerId { get; set; }
        public int? EventId { get; set; }
    }
}
