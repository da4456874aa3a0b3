/*
 * Join row with its own Id that links one scheduled custom email to one communication log entry.
 */
using Prirerix.Common.Model.Base; 

// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{ 
    public class ScheduledCustomEmailCommunicationLog : BaseEntity
    {
        public int Id { get; set; }
        public int ScheduledCustomEmailId { get; set; }
        public int CommunicationLogId { get; set; }

        public virtual ScheduledCustomEmail ScheduledCustomEmail { get; set; }
        public virtual CommunicationLog CommunicationLog { get; set; }
    }
}
