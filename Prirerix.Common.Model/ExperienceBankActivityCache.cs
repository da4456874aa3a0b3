/*
 * Serializable record pairing an activity and organizer with a JSON payload and last-update time.
 */
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ExperienceBankActivityCache
    {
        public int ActivityId { get; set; }
        public int OrganizerId { get; set; }
        public string DataJson { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
