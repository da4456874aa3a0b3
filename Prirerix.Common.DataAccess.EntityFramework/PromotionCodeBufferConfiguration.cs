/*
 * Maps PromotionCodeBuffer onto tblPromotionCodeBuffer with Id as the key column ID, and Code and
 * Length bound to columns of the same name.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Entity mapping configuration for the <see cref="PromotionCodeBuffer"/> entity.
/// </summary>
internal class PromotionCodeBufferConfiguration : IEntityMappingConfiguration<PromotionCodeBuffer>
{
    public void Map(EntityTypeBuilder<PromotionCodeBuffer> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.Code).HasColumnName("Code");
        // Length has its own column, so this map stores it as given rather than deriving it from
        // Code.
        modelBuilder.Property(m => m.Length).HasColumnName("Length");

        modelBuilder.ToTable("tblPromotionCodeBuffer");
    }
}
