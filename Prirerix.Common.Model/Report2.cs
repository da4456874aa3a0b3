/*
 * Report row for one payment. It does not derive from BaseEntity, and it holds booking and paid
 * dates, an invoice number, sender, method, entry type, remark, currency, amounts and tenant.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class Report2  
    { 
        public int Id { get; set; }
        public int PaymentId { get; set; }
        public DateTime? BookingDate { get; set; }
        public DateTime? PaidDate { get; set; }
        public string Type { get; set; }
        public int InvoiceNr { get; set; }
        public string Sender { get; set; }
        public int PaymentMethod { get; set; }
        public string TypeOfEntry { get; set; }
        public string Remark { get; set; }
        public string PaymentMethodDetail { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// PaidAmount and GrossAmount are stored separately, and neither is computed from the other
        /// in this class.
        /// </summary>
        public decimal PaidAmount { get; set; }
        public decimal GrossAmount { get; set; }
        /// <summary>
        /// Plain tenant id with no navigation property.
        /// </summary>
        public int Tenant { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public int? ModifiedBy { get; set; }
    } 
} 
