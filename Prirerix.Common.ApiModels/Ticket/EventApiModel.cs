/*
 * Plain data carrier for an event's id, name and start date, with no logic of its own.
 */
using System;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class EventApiModel
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; } = default!;
        public DateTime StartDate { get; set; }

        #endregion Properties
    }
}
