/*
 * Maps the LocationToLocationType join entity onto tblLocationToLocationType. Each row links one
 * Location to one LocationType through two foreign keys, so the two one-to-many relationships
 * together form a many-to-many link between locations and types.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LocationToLocationTypeConfiguration : IEntityMappingConfiguration<LocationToLocationType>
    {
        public void Map(EntityTypeBuilder<LocationToLocationType> modelBuilder)
        {
            //Primary Key
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            //Properties          
            modelBuilder.Property(m => m.LocationId).HasColumnName("LocationId");
            modelBuilder.Property(m => m.LocationTypeId).HasColumnName("LocationTypeId");

            //Relationships
            modelBuilder.HasOne(m => m.Location)
                .WithMany(l => l.LocationToLocationTypes)
                .HasForeignKey(li => li.LocationId);

            // LocationTypeConfiguration also configures this relationship from the principal end,
            // so the navigations and the LocationTypeId key named here must stay the same as
            // there.
            modelBuilder.HasOne(m => m.LocationType)
                .WithMany(l => l.LocationToLocationTypes)
                .HasForeignKey(li => li.LocationTypeId);

            modelBuilder.ToTable("tblLocationToLocationType");

        }
    }
}
