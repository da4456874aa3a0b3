/*
 * Plain carrier for an event's id, name and start date, with no validation.
 */
using System;

namespace Prirerix.Common.ApiModels.Order
{
    public class EventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
    }
}
