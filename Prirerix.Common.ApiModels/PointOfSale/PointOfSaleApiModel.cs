/*
 * Point of sale as sent out: the base fields plus Id and an Editable flag, filled from a
 * Model.PointOfSale.
 */
using System;
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.PointOfSale
{
    public class PointOfSaleApiModel : Base.PointOfSaleApiModel
    {
        #region Ctor

        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public bool Editable { get; set; }

        public PointOfSaleApiModel() { }

        /// <summary>
        /// The base constructor copies the shared fields first; Id and Editable come from the same
        /// entity.
        /// </summary>
        public PointOfSaleApiModel(Model.PointOfSale pointOfSale) : base(pointOfSale)
        {
            Id = pointOfSale.Id;
            Editable = pointOfSale.Editable;
        }

        #endregion
    }
}
