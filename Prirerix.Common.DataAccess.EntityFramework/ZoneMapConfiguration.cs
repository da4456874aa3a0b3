using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Maps the seat map header row. It owns its events and zones and optionally points to an
	/// organizer and a venue.
	/// </summary>
	class ZoneMapConfiguration : IEntityMappingConfiguration<ZoneMap>
	{
        public void Map(EntityTypeBuilder<ZoneMap> modelBuilder)
        {
            modelBuilder
                .HasKey(m => m.Id);

            modelBuilder
                .Property(m => m.Id)
                .HasColumnName("ID");

            modelBuilder
                .Property(m => m.ZoneMapName)
                .HasColumnName("ZoneMapName");

            // The legacy column "Bild" backs the Image property.
            modelBuilder
                .Property(m => m.Image)
                .HasColumnName("Bild");

            modelBuilder
                .Property(m => m.Corrupted)
                .HasColumnName("Corrupted");

            modelBuilder
                .Property(m => m.IsPublic)
                .HasColumnName("IsPublic");

            modelBuilder
                .Property(m => m.OrganizerId)
                .HasColumnName("OrganizerId");   // tblZoneMap.OrganizerId (int?)

            modelBuilder
                .Property(m => m.LocationId)
                .HasColumnName("LocationId");    // tblZoneMap.LocationId (int?)

            // Relationship: Event one-to-many (ZoneMap → Events, FK: Event.ZoneMapId)
            modelBuilder
                .HasMany(zm => zm.Events)
                .WithOne(e => e.ZoneMap)
                .HasForeignKey(e => e.ZoneMapId);

            // Relationship: Zone one-to-many (ZoneMap → Zones, FK: Zone.ZoneMapId)
            modelBuilder
                .HasMany(zm => zm.Zones)
                .WithOne()
                .HasForeignKey(z => z.ZoneMapId);

            // Relationship: Organizer many-to-one (ZoneMap → Organizer, FK: ZoneMap.OrganizerId)
            // Many ZoneMaps can belong to the same Organizer.
            // tblZoneMap.OrganizerId is nullable — no cascade delete.
            modelBuilder
                .HasOne(zm => zm.Organizer)
                .WithMany(o => o.Seatmaps)
                .HasForeignKey(z => z.OrganizerId);

            // Relationship: Location many-to-one (ZoneMap → Location, FK: ZoneMap.LocationId)
            // Many ZoneMaps can belong to the same Location.
            // tblZoneMap.LocationId is nullable — no cascade delete.
            modelBuilder
                .HasOne(zm => zm.Location)
                .WithMany(l => l.Seatmaps)
                .HasForeignKey(z => z.LocationId);

            modelBuilder.ToTable("tblZoneMap");
        }
    }
}
