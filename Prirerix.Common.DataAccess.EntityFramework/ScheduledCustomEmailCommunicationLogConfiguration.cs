/*
 * Maps the link entity between a scheduled custom email and a communication log to
 * tblScheduledCustomEmailCommunicationLog, where each row holds one id of each.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class ScheduledCustomEmailCommunicationLogConfiguration : IEntityMappingConfiguration<ScheduledCustomEmailCommunicationLog>
    {
        public void Map(EntityTypeBuilder<ScheduledCustomEmailCommunicationLog> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.CommunicationLogId).HasColumnName("CommunicationLogID");
            builder.Property(m => m.ScheduledCustomEmailId).HasColumnName("ScheduledCustomEmailID");
            // The same relationship is also declared from the other side in
            // ScheduledCustomEmailConfiguration; both declarations use ScheduledCustomEmailId as
            // the key, so changing it in one place needs the same change in the other.
            builder.HasOne(m => m.ScheduledCustomEmail)
                .WithMany(sce => sce.ScheduledCustomEmailCommunicationLogs)
                .HasForeignKey(m => m.ScheduledCustomEmailId);
            // Each communication log reaches its link rows through
            // ScheduledCustomEmailCommunicationLogs.
            builder.HasOne(m => m.CommunicationLog)
                .WithMany(cl => cl.ScheduledCustomEmailCommunicationLogs)
                .HasForeignKey(m => m.CommunicationLogId);
            builder.ToTable("tblScheduledCustomEmailCommunicationLog");
        }
    }
}
