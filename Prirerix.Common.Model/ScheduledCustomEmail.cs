/*
 * Scheduled email set up by a login user, with a numeric email type, a recipient string, an active
 * flag and links to the communication logs it produced.
 */
using Prirerix.Common.Model.Base; 
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{ 
    public class ScheduledCustomEmail : BaseEntity
    {
        public int Id { get; set; }
        public int LoginUserId { get; set; }
        public TimeSpan? Period { get; set; }
        /// <summary>
        /// A nullable TimeSpan like Period, not a DateTime, so it holds a length of time rather
        /// than a calendar date.
        /// </summary>
        public TimeSpan? Date { get; set; }
        public int TypeOfEmail { get; set; }
        public string MailTo { get; set; }
        public bool Active { get; set; }
        
        public virtual LoginUser LoginUser { get; set; }
        public virtual IList<ScheduledCustomEmailCommunicationLog> ScheduledCustomEmailCommunicationLogs { get; set; }
    }
}
