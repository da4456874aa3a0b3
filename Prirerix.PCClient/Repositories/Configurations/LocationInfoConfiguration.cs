/*
 * Maps LocationInfo with an Id key that the application supplies, and links each record to one
 * Location through LocationId, with Location listing its records as LocationInfos.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class LocationInfoConfiguration : IEntityMappingConfiguration<LocationInfo>
{
    public void Map(EntityTypeBuilder<LocationInfo> builder)
    {
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Id)
            .ValueGeneratedNever();

        // The foreign key sits on LocationInfo, so many records can share one LocationId.
        builder.HasOne(li => li.Location)
            .WithMany(e => e.LocationInfos)
            .HasForeignKey(ei => ei.LocationId);
    }
}
