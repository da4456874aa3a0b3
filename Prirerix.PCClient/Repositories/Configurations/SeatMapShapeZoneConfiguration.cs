/*
 * Maps SeatMapShapeZone, a join entity that links a Zone to a SeatMapShape. One shape can cover
 * many zones, and one zone can appear in many shapes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class SeatMapShapeZoneConfiguration : IEntityMappingConfiguration<SeatMapShapeZone>
    {
        public void Map(EntityTypeBuilder<SeatMapShapeZone> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            // ZoneId ties the row to its zone, and Zone.SeatMapShapeZones lists every shape link
            // for that zone.
            builder.HasOne(ze => ze.Zone)
                .WithMany(z => z.SeatMapShapeZones)
                .HasForeignKey(ze => ze.ZoneId);
            // This repeats the HasMany mapping in SeatMapShapeConfiguration, so both must keep
            // SeatMapShapeId as the key.
            builder.HasOne(ze => ze.SeatMapShape)
                .WithMany(zs => zs.SeatMapShapeZones)
                .HasForeignKey(ze => ze.SeatMapShapeId);
        }
    }
}
