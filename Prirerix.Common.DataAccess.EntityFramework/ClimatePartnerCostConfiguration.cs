/*
 * Maps ClimatePartnerCost onto tblClimatePartnerCost, with ID as the key column and no
 * relationships configured.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

public class ClimatePartnerCostConfiguration : IEntityMappingConfiguration<ClimatePartnerCost>
{
    public void Map(EntityTypeBuilder<ClimatePartnerCost> builder)
    {
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Id).HasColumnName("ID");
        // The currency, ratio, percentage and charge bounds are mapped one-to-one; their column
        // types and precision are not set here and come from conventions.
        builder.Property(m => m.Currency).HasColumnName("Currency");
        builder.Property(m => m.Ratio).HasColumnName("Ratio");
        builder.Property(m => m.ChargePercentage).HasColumnName("ChargePercentage");
        builder.Property(m => m.MinimumCharge).HasColumnName("MinimumCharge");
        builder.Property(m => m.MaximumCharge).HasColumnName("MaximumCharge");
        builder.ToTable("tblClimatePartnerCost");
    }
}
