/*
 * Updates an order. The order id must be positive and the status must be a defined OrderStatusEnum
 * value. The remark (up to 250 characters), email suppression and tags are optional.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Order
{
    public class UpdateOrderDetailsApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int OrderId { get; set; }

        [MaxLength(250)]
        public string? Remark { get; set; }

        [Required]
        [EnumDataType(typeof(OrderStatusEnum))]
        public int OrderStatus { get; set; }
        public bool? SuppressEmail { get; set; }
        public string[]? Tags { get; set; }
    }
}
