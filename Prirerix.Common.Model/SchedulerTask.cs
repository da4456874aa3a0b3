/*
 * Named task under a job id, with the time of its last run, or null if none is stored.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
    public class SchedulerTask : BaseEntity  
    { 
        public int Id { get; set; }
        public int JobId { get; set; }
        public string TaskName { get; set; }
        public DateTime? TaskLastRunDateTime { get; set; }

    } 
} 
