/*
 * Log entry for one action of an external application, with integer object type, action type and
 * status codes, a message and its creation time.
 */
using Prirerix.Common.Model.Base; 
using System;

// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{ 
      [Serializable]
    public class ThirdPartyApplicationLog : BaseEntity
    {
        public int Id { get; set; }
        /// <summary>
        /// Each link is optional, so an entry can refer to an order, an invoice number, a scan log
        /// or none of them.
        /// </summary>
        public int? InvoiceNumber { get; set; }
        public int? OrderId { get; set; }
        public int ApplicationId { get; set; }
        public DateTime DateCreated { get; set; }
        public int ObjectType { get; set; }
        public int ActionType { get; set; }
        public int Status { get; set; }
        public int? ScanLogId { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// These two navigation properties are not virtual, unlike those on the other entities
        /// here.
        /// </summary>
        public Order Order { get; set; }
        public ScanLog ScanLog { get; set; }
    }
}
