/*
 * Maps an activity onto tblExperienceBankActivity for EF Core, keyed by Id. The row holds
 * organizer, event-group and time-slot schedule ids, a time-slot flag and a from/to date range.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class ExperienceBankActivityConfiguration : IEntityMappingConfiguration<ExperienceBankActivity>
    {
        public void Map(EntityTypeBuilder<ExperienceBankActivity> modelBuilder)
        {
            // primary key
            modelBuilder.HasKey(m => m.Id);

            // properties
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            // The ids here are plain columns. Map declares no relationship on them, so no
            // navigation or foreign key comes from this configuration, and the explicit names keep
            // the columns fixed if a property is renamed.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.EventGroupId).HasColumnName("EventGroupId");
            modelBuilder.Property(m => m.HasTimeSlot).HasColumnName("HasTimeSlot");
            modelBuilder.Property(m => m.TimeSlotScheduleId).HasColumnName("TimeSlotScheduleId");
            modelBuilder.Property(m => m.FromDate).HasColumnName("FromDate");
            modelBuilder.Property(m => m.ToDate).HasColumnName("ToDate");

            // table mappings
            modelBuilder.ToTable("tblExperienceBankActivity");
        }
    }
}
