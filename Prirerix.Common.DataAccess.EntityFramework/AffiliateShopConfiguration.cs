/*
 * Maps AffiliateShop onto tblAffiliateShop with ID as its key, and ties each shop to one Affiliate
 * through AffiliateId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

public class AffiliateShopConfiguration : IEntityMappingConfiguration<AffiliateShop>
{
    public void Map(EntityTypeBuilder<AffiliateShop> builder)
    {
        builder.HasKey(m => m.Id);
        builder.Property(m => m.Id).HasColumnName("ID");
        builder.Property(m => m.Name).HasColumnName("Name");
        builder.Property(m => m.AffiliateId).HasColumnName("AffiliateId");
        builder.ToTable("tblAffiliateShop");

        // AffiliateId is both a mapped column and the foreign key here. The affiliate exposes its
        // shops through AffiliateShops.
        builder.HasOne(m => m.Affiliate).WithMany(o => o.AffiliateShops).HasForeignKey(m => m.AffiliateId);

    }
}
