/*
 * Maps LocationTypeInfo onto tblLocationTypeInfo. Each row holds a Name for one LocationType,
 * tagged with a LanguageId, and belongs to that type through LocationTypeId.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LocationTypeInfoConfiguration : IEntityMappingConfiguration<LocationTypeInfo>
    {
        public void Map(EntityTypeBuilder<LocationTypeInfo> modelBuilder)
        {
            //Primary Key
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            //Properties          
            modelBuilder.Property(m => m.LocationTypeId).HasColumnName("LocationTypeId");
            // LanguageId is a plain column with no relationship here, and the key is Id alone. One
            // LocationType can therefore have several rows, and nothing in this model stops two of
            // them from sharing a LanguageId.
            modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");

            modelBuilder.Property(m => m.Name).HasColumnName("Name");

            //Relationships
            modelBuilder.HasOne(m => m.LocationType)
                .WithMany(l => l.LocationTypeInfos)
                .HasForeignKey(li => li.LocationTypeId);

            modelBuilder.ToTable("tblLocationTypeInfo");

        }
    }
}
