/*
 * Maps Country onto tblLand and gives the key and each property its column, including four
 * language-specific names and the ISO code. It also declares four one-to-many collections that
 * hang off a country.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CountryConfiguration : IEntityMappingConfiguration<Country>
    {
        public void Map(EntityTypeBuilder<Country> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.NameGerman).HasColumnName("Name_de");
            modelBuilder.Property(m => m.NameFrench).HasColumnName("Name_fr");
            modelBuilder.Property(m => m.NameItalian).HasColumnName("Name_it");
            modelBuilder.Property(m => m.NameEnglish).HasColumnName("Name_en");
            modelBuilder.Property(m => m.IsoCode).HasColumnName("ISOcode");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
            modelBuilder.Property(m => m.UsePingenForPost).HasColumnName("UsePingenForPost");
            // These HasMany calls name no inverse navigation and no foreign key. EF Core therefore
            // finds both by convention on the dependent types, and renaming properties there can
            // change which column is used.
            modelBuilder.HasMany(e => e.Regions);
            modelBuilder.HasMany(e => e.Addresses);
            modelBuilder.HasMany(e => e.DeliveryAddresses);
            modelBuilder.HasMany(e => e.Locations);

            modelBuilder.ToTable("tblLand");
        }
    }
}
