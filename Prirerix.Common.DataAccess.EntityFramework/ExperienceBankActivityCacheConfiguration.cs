/*
 * Maps the cached activity entity onto table tblExperienceBankActivityCache with EF Core's fluent
 * API, giving each property a column of the same name.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class ExperienceBankActivityCacheConfiguration : IEntityMappingConfiguration<ExperienceBankActivityCache>
{
    public void Map(EntityTypeBuilder<ExperienceBankActivityCache> modelBuilder)
    {
        // ActivityId is the primary key and no surrogate Id exists, so the table holds at most one
        // cached row per activity.
        modelBuilder.HasKey(m => m.ActivityId);

        modelBuilder.Property(m => m.ActivityId).HasColumnName("ActivityId");
        modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
        modelBuilder.Property(m => m.DataJson).HasColumnName("DataJson");
        modelBuilder.Property(m => m.DateLastUpdated).HasColumnName("DateLastUpdated");

        modelBuilder.ToTable("tblExperienceBankActivityCache");
    }
}
