/*
 * Maps AffiliateShopEventFilter onto tblAffiliateShopEventFilter with ID as its key, and links
 * each filter row to the shop it belongs to.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class AffiliateShopEventFilterConfiguration : IEntityMappingConfiguration<AffiliateShopEventFilter>
{
    public void Map(EntityTypeBuilder<AffiliateShopEventFilter> builder)
    {
        builder.HasKey(m => m.Id);
        builder.Property(m => m.Id).HasColumnName("ID");
        builder.Property(m => m.AffiliateShopId).HasColumnName("AffiliateShopID");
        builder.Property(m => m.FilterType).HasColumnName("FilterType");
        builder.Property(m => m.FilterContent).HasColumnName("FilterContent");
        builder.ToTable("tblAffiliateShopEventFilter");

        // Declaring the relationship from the filter side also defines the inverse collection
        // AffiliateShopEventFilters on AffiliateShop. Each filter has exactly one shop, given by
        // AffiliateShopID.
        builder.HasOne(m => m.AffiliateShop).WithMany(o => o.AffiliateShopEventFilters).HasForeignKey(m => m.AffiliateShopId);

    }
}
