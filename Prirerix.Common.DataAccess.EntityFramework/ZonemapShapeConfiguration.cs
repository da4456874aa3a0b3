/*
 * Maps ZonemapShape onto tblZonemapShapes with an ID and a Name, and makes it the principal of its
 * ZonemapShapeZones through ZonemapShapeZone.ZonemapShapeId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	class ZonemapShapeConfiguration : IEntityMappingConfiguration<ZonemapShape>
	{
        public void Map(EntityTypeBuilder<ZonemapShape> modelBuilder)
        {
            modelBuilder
                .HasKey(m => m.Id);

            modelBuilder
                .Property(m => m.Id)
                .HasColumnName("ID");  // tblZonemapShapes.ID (int)

            modelBuilder
                .Property(m => m.Name)
                .HasColumnName("Name");  // tblZonemapShapes.Name (string)

            // ZonemapShapeZoneConfiguration declares this same relationship from the other side,
            // using the same navigations and key, so a change here must be mirrored there.
            modelBuilder
                .HasMany(z => z.ZonemapShapeZones)
                .WithOne(zsz => zsz.ZonemapShape)
                .HasForeignKey(zsz => zsz.ZonemapShapeId);

            modelBuilder.ToTable("tblZonemapShapes");
        }
    }
}
