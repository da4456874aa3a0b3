/*
 * Cancellation input: a date held as DateTime with no offset, and a free-text reason.
 */
using System;

namespace Prirerix.Common.ApiModels.Event.ManageEvents
{
    public class CancelEventApiModel
    {
        public DateTime CancelDate { get; set; }
        public string CancellationReason { get; set; }
    }
}
