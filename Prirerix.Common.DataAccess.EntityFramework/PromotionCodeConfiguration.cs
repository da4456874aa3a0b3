/*
 * Maps PromotionCode onto tblPromotioncodeDetail, binding its properties to columns and linking
 * each code to its Promotion, its Address and its Tickets.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Entity mapping configuration for the <see cref="PromotionCode"/> entity.
/// </summary>
internal class PromotionCodeConfiguration : IEntityMappingConfiguration<PromotionCode>
{
    public void Map(EntityTypeBuilder<PromotionCode> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.PromotionId).HasColumnName("PromotionID");
        // Code binds to the Promotioncode column, which the computed CodeLower column below reads.
        modelBuilder.Property(m => m.Code).HasColumnName("Promotioncode");
        modelBuilder.Property(m => m.IsUsed).HasColumnName("Used");
        modelBuilder.Property(m => m.AddressId).HasColumnName("AddressID");

        // CodeLower is computed by the database as LOWER(Promotioncode); the true argument marks
        // it stored, so the value is kept in the row and EF Core reads it back instead of writing
        // it.
        modelBuilder
            .Property(m => m.CodeLower)
            .HasColumnName("PromotioncodeLower")
            .HasComputedColumnSql("LOWER(Promotioncode)", true);

        modelBuilder.HasOne(pc => pc.Promotion)
                    .WithMany(p => p.PromotionCodes)
                    .HasForeignKey(pc => pc.PromotionId);

        modelBuilder.HasOne(pc => pc.Address)
                    .WithMany(a => a.PromotionCodes)
                    .HasForeignKey(pc => pc.AddressId);

        // Tickets refer to their code through PromotionCodeId, with this entity on the one side.
        modelBuilder.HasMany(pc => pc.Tickets)
                    .WithOne(t => t.PromotionCode)
                    .HasForeignKey(t => t.PromotionCodeId);

        modelBuilder.ToTable("tblPromotioncodeDetail");
    }
}
