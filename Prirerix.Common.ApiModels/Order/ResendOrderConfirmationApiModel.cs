/*
 * Requests that an order confirmation be resent to an address that must be present and pass the
 * PrirerixEmailAddress check.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Utilities.ValidationAttributes;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Order
{
    public class ResendOrderConfirmationApiModel
    {
        [Required]
        [PrirerixEmailAddress]
        public string Email { get; set; }
    }
}
