/*
 * Maps Region to the table "tblRegions", giving its key and columns, a required link to Country
 * through FK_Country, and a one-to-many link to RegionInfos.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class RegionConfiguration : IEntityMappingConfiguration<Region>
{
    public void Map(EntityTypeBuilder<Region> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.FK_Country).HasColumnName("FK_Land");
        modelBuilder.Property(m => m.Code).HasColumnName("Code");
        modelBuilder.Property(m => m.FlagActive).HasColumnName("FlagActive");
        modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
        modelBuilder.Property(m => m.PhoneHotline).HasColumnName("PhoneHotline");

        // IsRequired makes FK_Country mandatory, so a region cannot be saved without a country,
        // and Country.Regions lists the regions pointing to it.
        modelBuilder.HasOne(e => e.Country).WithMany(e => e.Regions).HasForeignKey(e => e.FK_Country)
            .IsRequired();

        // Only the collection is named here. EF Core finds the inverse navigation and the foreign
        // key on the element type of RegionInfos by convention.
        modelBuilder.HasMany(e => e.RegionInfos);
        modelBuilder.ToTable("tblRegions");
    }
}
