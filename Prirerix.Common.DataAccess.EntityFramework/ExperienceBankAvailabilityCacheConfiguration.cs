/*
 * Maps the cached availability entity onto table tblExperienceBankAvailabilityCache with EF Core's
 * fluent API, giving each property an explicit column named like the property.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class ExperienceBankAvailabilityCacheConfiguration : IEntityMappingConfiguration<ExperienceBankAvailabilityCache>
{
    public void Map(EntityTypeBuilder<ExperienceBankAvailabilityCache> modelBuilder)
    {
        // The key is a separate Id, not ActivityId, so the key alone does not stop several rows
        // from sharing one ActivityId, OptionId and Date.
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("Id");
        modelBuilder.Property(m => m.ActivityId).HasColumnName("ActivityId");
        modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
        modelBuilder.Property(m => m.OptionId).HasColumnName("OptionId");
        modelBuilder.Property(m => m.Date).HasColumnName("Date");
        modelBuilder.Property(m => m.DataJson).HasColumnName("DataJson");
        modelBuilder.Property(m => m.DateLastUpdated).HasColumnName("DateLastUpdated");

        modelBuilder.ToTable("tblExperienceBankAvailabilityCache");
    }
}
