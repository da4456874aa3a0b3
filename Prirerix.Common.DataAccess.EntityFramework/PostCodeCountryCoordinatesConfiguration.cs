/*
 * Maps PostCodeCountryCoordinates onto tblPostCodeCountryCoordinates with Id as the key bound to
 * column ID, and the post code, country id and coordinate pair each bound to a column of the same
 * name.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Entity mapping configuration for the <see cref="PostCodeCountryCoordinates"/> entity.
/// </summary>
internal class PostCodeCountryCoordinatesConfiguration : IEntityMappingConfiguration<PostCodeCountryCoordinates>
{
    public void Map(EntityTypeBuilder<PostCodeCountryCoordinates> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.CountryId).HasColumnName("CountryId");
        modelBuilder.Property(m => m.PostCode).HasColumnName("PostCode");
        // Latitude and Longitude sit in separate columns, and no relationship to a country is
        // declared here, so CountryId is configured only as a plain column.
        modelBuilder.Property(m => m.Latitude).HasColumnName("Latitude");
        modelBuilder.Property(m => m.Longitude).HasColumnName("Longitude");

        modelBuilder.ToTable("tblPostCodeCountryCoordinates");
    }
}
