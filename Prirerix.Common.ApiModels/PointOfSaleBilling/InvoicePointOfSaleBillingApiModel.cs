/*
 * Request to invoice point-of-sale billing for a date span, a set of points of sale and a group.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Utilities.ValidationAttributes;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.PointOfSaleBilling
{
    public class InvoicePointOfSaleBillingApiModel
    {
        [Required]
        public DateTime FromDate { get; set; }

        [Required]
        public DateTime ToDate { get; set; }

        /// <summary>
        /// Required fails only on a null list; an empty list passes.
        /// </summary>
        [Required]
        public IList<int> PointOfSaleIds { get; set; }

        [Required]
        public int GroupId { get; set; }
    }
}
