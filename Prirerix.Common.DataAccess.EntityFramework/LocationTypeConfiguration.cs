/*
 * Maps LocationType onto tblLocationType, setting its ID key column and declaring, from the
 * principal side, its one-to-many links to LocationTypeInfo rows and LocationToLocationType rows.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LocationTypeConfiguration : IEntityMappingConfiguration<LocationType>
    {
        public void Map(EntityTypeBuilder<LocationType> modelBuilder)
        {
            //Primary Key
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            // Both relationships are declared again from the dependent side, with the same
            // navigations and LocationTypeId key. A change to either must be made at both ends.
            modelBuilder.HasMany(l => l.LocationTypeInfos)
                .WithOne(li => li.LocationType)
                .HasForeignKey(li => li.LocationTypeId);

            modelBuilder.HasMany(l => l.LocationToLocationTypes)
                .WithOne(ltl => ltl.LocationType)
                .HasForeignKey(ltl => ltl.LocationTypeId);

            modelBuilder.ToTable("tblLocationType");

        }
    }
}
