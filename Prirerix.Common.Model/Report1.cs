/*
 * Report row for one order, holding booking and order dates, buyer name, payment and delivery
 * method codes, currency, ticket count and a breakdown of totals with their VAT parts, plus the
 * order, tenant, point-of-sale and ticket ids.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class Report1 : BaseEntity 
    { 
        public int Id { get; set; }
        public DateTime? BookingDate { get; set; }
        public DateTime? OrderDate { get; set; }
        public int Type { get; set; }
        public int? InvoiceNr { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int PaymentMethod { get; set; }
        public int? DeliveryMethod { get; set; }
        public string OrderCurrency { get; set; }
        public int NoOfTickets { get; set; }
        /// <summary>
        /// The amounts are nullable so a missing value stays distinct from zero, except
        /// InvoicePackage, which defaults to 0.
        /// </summary>
        public decimal? TotalOrderAmount { get; set; }
        public decimal? VAT { get; set; }
        public decimal? TotalInsuranceAmount { get; set; }
        public decimal? PrirerixClimatePartnerTransactionCosts { get; set; }
        public decimal? TotalClimatePartnerCosts { get; set; }
        public decimal? ClimatePartnerVAT { get; set; }
        public decimal InvoicePackage { get; set; }
        public decimal? InvoicePackageVAT { get; set; }
        public decimal? TotalPosCharge { get; set; }
        public decimal? TotalPosChargeVAT { get; set; }
        /// <summary>
        /// A string here, while other models hold event ids as int, so comparing it with those ids
        /// needs a conversion.
        /// </summary>
        public string EventId { get; set; }
        public int OrderId { get; set; }
        public int TenantId { get; set; }
        public int PosId { get; set; }
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Nullable, so a row can leave this flag unset as well as true or false.
        /// </summary>
        public bool? PosPaysOrganizer { get; set; }
        public int? TicketId { get; set; }
        public string DatatransReferenceId { get; set; }

    } 
} 
