/*
 * Maps SalesRegion to table tblSalesRegion, keyed by Id, which is stored in column ID.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class SalesRegionConfiguration : IEntityMappingConfiguration<SalesRegion>
{
    public void Map(EntityTypeBuilder<SalesRegion> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        // Naming the column explicitly keeps it fixed at Name even if the property is later
        // renamed.
        modelBuilder.Property(m => m.Name).HasColumnName("Name");
        modelBuilder.ToTable("tblSalesRegion");
    }
}
