/*
 * Event summary with id, name and a start time carrying its UTC offset.
 */
using System;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionEventApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DateTimeOffset Start { get; set; }

        public PromotionEventApiModel() { }
    }
}
