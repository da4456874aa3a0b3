/*
 * Update request for a charge group found by Id, which must be at least 1; an omitted
 * ShowPosChargeInTicketPrice reads false.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.PointOfSaleChargeGroup
{
    [Serializable]
    public class UpdatePaymentApiModel
    {
        #region Properties

        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public string Name { get; set; }

        public bool ShowPosChargeInTicketPrice { get; set; }

        #endregion
    }
}
