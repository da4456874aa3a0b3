/*
 * Maps ZonemapShapeZone onto tblZonemapShapeZones. Each row links one Zone to one ZonemapShape
 * through the ZoneID and ZonemapShapeID foreign keys, and stores X, Y, Rotation and Zoom values
 * for that pairing.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	class ZonemapShapeZoneConfiguration : IEntityMappingConfiguration<ZonemapShapeZone>
	{
        public void Map(EntityTypeBuilder<ZonemapShapeZone> modelBuilder)
        {
            modelBuilder
                .HasKey(m => m.Id);

            modelBuilder
                .Property(m => m.Id)
                .HasColumnName("ID");  // tblZonemapShapeZones.ID (int)

            modelBuilder
                .Property(m => m.ZonemapShapeId)
                .HasColumnName("ZonemapShapeID");  // tblZonemapShapeZones.ZonemapShapeID (int FK)

            modelBuilder
                .Property(m => m.ZoneId)
                .HasColumnName("ZoneID");  // tblZonemapShapeZones.ZoneID (int FK)

            modelBuilder
                .Property(m => m.X)
                .HasColumnName("X");  // tblZonemapShapeZones.X (int)

            modelBuilder
                .Property(m => m.Y)
                .HasColumnName("Y");  // tblZonemapShapeZones.Y (int)

            modelBuilder
                .Property(m => m.Rotation)
                .HasColumnName("Rotation");  // tblZonemapShapeZones.Rotation (int)

            modelBuilder
                .Property(m => m.Zoom)
                .HasColumnName("Zoom");  // tblZonemapShapeZones.Zoom (int)

            // WithMany() takes no argument, so the relationship has no inverse navigation on Zone
            // and can only be navigated from this side.
            modelBuilder
                .HasOne(z => z.Zone)
                .WithMany()
                .HasForeignKey(zsz => zsz.ZoneId);
                          
            // This is the same relationship as the HasMany in ZonemapShapeConfiguration. Both name
            // ZonemapShapeZones and ZonemapShapeId, so they stay a single relationship only while
            // they agree.
            modelBuilder
                .HasOne(z => z.ZonemapShape)
                .WithMany(zs => zs.ZonemapShapeZones)           
                .HasForeignKey(zsz => zsz.ZonemapShapeId);

            // The table name is plural, unlike tblZone and tblZoneEvent.
            modelBuilder.ToTable("tblZonemapShapeZones");
        }
    }
}
