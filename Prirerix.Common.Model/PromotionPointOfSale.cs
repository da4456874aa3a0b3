/*
 * Link row joining one promotion to one point of sale by their two ids, with navigation properties
 * to both.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class PromotionPointOfSale : BaseEntity  
    { 
        public int PointOfSaleId { get; set; } 
        public long PromotionId { get; set; } 
         
        public virtual Promotion Promotion { get; set; } 
        public virtual PointOfSale PointOfSale { get; set; }

    } 
} 
