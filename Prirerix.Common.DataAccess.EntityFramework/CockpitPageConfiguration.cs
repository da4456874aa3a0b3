/*
 * Maps CockpitPage onto tblCockpitPage as a key column ID plus a Name column, with no
 * relationships configured.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class CockpitPageConfiguration : IEntityMappingConfiguration<CockpitPage>
{
    public void Map(EntityTypeBuilder<CockpitPage> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        // The property Id is stored in column ID.
        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.Name).HasColumnName("Name");

        modelBuilder.ToTable("tblCockpitPage");
    }
}
