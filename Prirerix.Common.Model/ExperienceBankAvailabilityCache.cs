/*
 * Serializable record that keys a JSON payload by activity, organizer, option and date, with its
 * own Id and last-update time.
 */
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ExperienceBankAvailabilityCache
    {
        public int Id { get; set; }
        public int ActivityId { get; set; }
        public int OrganizerId { get; set; }
        public string OptionId { get; set; }
        public DateTime Date { get; set; }
        public string DataJson { get; set; }
        public DateTime DateLastUpdated { get; set; }
    }
}
