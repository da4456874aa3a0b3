/*
 * Maps SeatMapShape with an Id assigned by the application, together with its collection of
 * SeatMapShapeZone rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class SeatMapShapeConfiguration : IEntityMappingConfiguration<SeatMapShape>
    {
        public void Map(EntityTypeBuilder<SeatMapShape> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            // SeatMapShapeZoneConfiguration declares this same relationship from the other end,
            // with the same navigations and the SeatMapShapeId key, so edits must keep both in
            // step.
            builder.HasMany(z => z.SeatMapShapeZones)
                .WithOne(zsz => zsz.SeatMapShape)
                .HasForeignKey(zsz => zsz.SeatMapShapeId);
        }
    }
}
