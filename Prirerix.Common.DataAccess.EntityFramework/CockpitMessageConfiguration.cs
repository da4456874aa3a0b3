/*
 * Maps CockpitMessage onto tblCockpitMessage with ID as key, naming columns for the page, the date
 * range and the last modification.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class CockpitMessageConfiguration : IEntityMappingConfiguration<CockpitMessage>
{
    public void Map(EntityTypeBuilder<CockpitMessage> modelBuilder)
    {
        // Only scalar columns are set here; the CockpitMessageInfos collection is tied to its
        // foreign key in CockpitMessageInfoConfiguration.
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.Page).HasColumnName("Page");
        modelBuilder.Property(m => m.FromDate).HasColumnName("FromDate");
        // FromDate and ToDate are plain columns; nothing here requires FromDate to precede ToDate.
        modelBuilder.Property(m => m.ToDate).HasColumnName("ToDate");
        modelBuilder.Property(m => m.ModifiedUserId).HasColumnName("ModifiedUserId");
        modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

        modelBuilder.ToTable("tblCockpitMessage");
    }
}
