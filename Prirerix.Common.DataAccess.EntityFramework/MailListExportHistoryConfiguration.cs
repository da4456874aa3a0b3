/*
 * Maps export history records to tblMailListExportHistory, renaming each column and tying every
 * record to an Event through EventId. No HasKey call appears, so the key comes from EF Core's
 * convention of using the property named Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class MailListExportHistoryConfiguration : IEntityMappingConfiguration<MailListExportHistory>
    {
        public void Map(EntityTypeBuilder<MailListExportHistory> builder)
        {
            builder.Property(me => me.Id)
                .HasColumnName("ID");

            // Only EventId is configured as a foreign key below; OrganizerId is mapped here just
            // as the VeranstalterID column.
            builder.Property(me => me.OrganizerId)
                .HasColumnName("VeranstalterID");

            builder.Property(me => me.EventId)
                .HasColumnName("EventID");

            builder.Property(me => me.ExportedDate)
                .HasColumnName("ExportDate");

            builder.Property(me => me.ExportedViewName)
                .HasColumnName("ExportedViewName");

            builder
                .HasOne(me => me.Event)
                .WithMany(e => e.MailListExportHistory)
                .HasForeignKey(mleh => mleh.EventId);

            builder.ToTable("tblMailListExportHistory");
        }
    }
}
