/*
 * Maps PromotionFolder to the table "tblPromotionFolder", keyed by Id in the column "ID", with its
 * organizer id and folder name in same-named columns. No relationships are configured for it here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PromotionFolderConfiguration : IEntityMappingConfiguration<PromotionFolder>
{
    public void Map(EntityTypeBuilder<PromotionFolder> modelBuilder)
    {
        modelBuilder.HasKey(p => p.Id);
        modelBuilder.Property(p => p.Id).HasColumnName("ID");
        modelBuilder.Property(p => p.OrganizerId).HasColumnName("OrganizerId");
        modelBuilder.Property(p => p.FolderName).HasColumnName("FolderName");

        modelBuilder.ToTable("tblPromotionFolder");
    }
}
