/*
 * Serializable pairing of a UniqueKey string with an integer Index; it has no Id property of its
 * own.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketUniqueKey : BaseEntity
    {
        public string UniqueKey { get; set; }
        public int Index { get; set; }
    }
}
