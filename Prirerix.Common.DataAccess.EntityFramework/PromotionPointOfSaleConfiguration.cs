/*
 * Maps PromotionPointOfSale, the join row linking a Promotion to a PointOfSale, to the table
 * "tblPromotionPointOfSale", with one relationship to each side. It also supplies the
 * PromotionPointOfSales collections on both Promotion and PointOfSale.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PromotionPointOfSaleConfiguration : IEntityMappingConfiguration<PromotionPointOfSale>
{
    public void Map(EntityTypeBuilder<PromotionPointOfSale> modelBuilder)
    {
        // The key is the pair of ids, so a given promotion and point of sale can be linked by only
        // one row. Because both ids are key parts, neither can be null.
        modelBuilder.HasKey(m => new { m.PromotionId, m.PointOfSaleId });
        modelBuilder.Property(m => m.PromotionId).HasColumnName("PromotionID");
        modelBuilder.Property(m => m.PointOfSaleId).HasColumnName("PosID");

        modelBuilder.HasOne(m => m.PointOfSale)
            .WithMany(pos => pos.PromotionPointOfSales)
            .HasForeignKey(m => m.PointOfSaleId);
        modelBuilder.HasOne(m => m.Promotion)
            .WithMany(p => p.PromotionPointOfSales)
            .HasForeignKey(m => m.PromotionId);

        modelBuilder.ToTable("tblPromotionPointOfSale");
    }
}
