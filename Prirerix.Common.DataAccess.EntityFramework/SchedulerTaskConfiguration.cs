/*
 * Maps SchedulerTask to a table where each row holds a job id, a task name and the time that task
 * last ran.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class SchedulerTaskConfiguration : IEntityMappingConfiguration<SchedulerTask>
    {
        public void Map(EntityTypeBuilder<SchedulerTask> builder)
        {
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.JobId).HasColumnName("JobID");
            builder.Property(m => m.TaskName).HasColumnName("TaskName");
            builder.Property(m => m.TaskLastRunDateTime).HasColumnName("TaskLastRunDateTime");
            // The table name differs from the entity name, so queries on SchedulerTask read from
            // tblSchedulerLastRunLog.
            builder.ToTable("tblSchedulerLastRunLog");
        }
    }
}
