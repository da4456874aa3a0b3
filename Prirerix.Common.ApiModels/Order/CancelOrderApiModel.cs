/*
 * Request body for cancelling an order; validation rejects an OrganizerId or OrderId below 1,
 * including an unset 0.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Order
{
    public class CancelOrderApiModel
    {
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public int OrderId { get; set; }
    }
}
