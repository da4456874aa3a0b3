/*
 * Maps SalesRegionZipCode to tblSalesRegionZip, where each row ties a sales region to a country
 * code and a zip range bounded by start and end columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class SalesRegionZipCodeConfiguration : IEntityMappingConfiguration<SalesRegionZipCode>
{
    public void Map(EntityTypeBuilder<SalesRegionZipCode> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        // SalesRegionId is mapped only as a plain column in this mapping; no relationship to
        // SalesRegion is configured here.
        modelBuilder.Property(m => m.SalesRegionId).HasColumnName("SalesRegionID");
        modelBuilder.Property(m => m.CountryCode).HasColumnName("CountryCode");
        modelBuilder.Property(m => m.ZipCodeStart).HasColumnName("ZipStart");
        modelBuilder.Property(m => m.ZipCodeEnd).HasColumnName("ZipEnd");
        modelBuilder.ToTable("tblSalesRegionZip");
    }
}
