/*
 * Point-of-sale billing group with an id, a creation time and a from/to date span, filled from a
 * PointOfSaleBillingGroup entity; all three dates are nullable.
 */
using System;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.PointOfSaleBilling
{
    public class PointOfSaleBillingGroupApiModel
    {
        #region Properties

        public int Id { get; set; }

        public DateTime? CreatedOn { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        #endregion

        #region Ctor

        public PointOfSaleBillingGroupApiModel()
        {

        }

        /// <summary>
        /// Copies the four fields unchanged; a null argument throws NullReferenceException.
        /// </summary>
        public PointOfSaleBillingGroupApiModel(PointOfSaleBillingGroup pointOfSaleBillingGroup)
        {
            Id = pointOfSaleBillingGroup.Id;
            CreatedOn = pointOfSaleBillingGroup.CreatedOn;
            FromDate = pointOfSaleBillingGroup.FromDate;
            ToDate = pointOfSaleBillingGroup.ToDate;
        }
        #endregion
    }
}
