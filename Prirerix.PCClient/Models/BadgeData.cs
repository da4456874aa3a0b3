/*
 * Wraps an untyped Hashtable of badge data, so readers must cast keys and values.
 */
using System.Collections;

namespace Prirerix.PCClient.Models
{
    public class BadgeData
    {
        public Hashtable Data { get; set; }
    }
}
