/*
 * Maps the LocationInfo entity onto the tblLocationInfo table for Entity Framework Core. Map
 * receives the entity's type builder, sets Id as the key and gives each property its exact column
 * name. It also ties each row to its parent Location through LocationId, so a row with LocationId
 * 5 loads into the LocationInfos of the Location whose key is 5.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LocationInfoConfiguration : IEntityMappingConfiguration<LocationInfo>
    {
        public void Map(EntityTypeBuilder<LocationInfo> modelBuilder)
        {
            //Primary Key
            modelBuilder.HasKey(m => m.Id);

            // The string is the column name used in generated SQL. "ID", "Postalcode" and "URL"
            // must match the table as written, even where their casing differs from the property
            // name.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            //Properties          
            modelBuilder.Property(m => m.LocationId).HasColumnName("LocationId");
            // The key is Id alone, so nothing in this model stops the same LocationId and
            // LanguageId pair from appearing on several rows.
            modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");

            modelBuilder.Property(m => m.Name).HasColumnName("Name");
            modelBuilder.Property(m => m.Description).HasColumnName("Description");

            modelBuilder.Property(m => m.Street).HasColumnName("Street");
            modelBuilder.Property(m => m.StreetNumber).HasColumnName("StreetNumber");

            modelBuilder.Property(m => m.PostalCode).HasColumnName("Postalcode");
            modelBuilder.Property(m => m.City).HasColumnName("City");

            modelBuilder.Property(m => m.Url).HasColumnName("URL");
            modelBuilder.Property(m => m.UrlGoogleMap).HasColumnName("URLGoogleMap");
            modelBuilder.Property(m => m.BannerImage).HasColumnName("BannerImage");
            modelBuilder.Property(m => m.LogoImage).HasColumnName("LogoImage");

            modelBuilder.Property(m => m.RouteDescription).HasColumnName("RouteDescription");
            modelBuilder.Property(m => m.OpeningHours).HasColumnName("OpeningHours");

            //Relationships
            modelBuilder.HasOne(m => m.Location)
                .WithMany(l => l.LocationInfos)
                .HasForeignKey(l => l.LocationId);

            modelBuilder.ToTable("tblLocationInfo");

        }
    }
}
