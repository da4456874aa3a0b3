/*
 * Maps PointOfSaleBillingGroup onto tblPosAbrechnungGruppe with only a key and a FromDate/ToDate
 * range. Its link to billings is configured from the billing side in
 * PointOfSaleBillingConfiguration, through the billing's GroupId.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PointOfSaleBillingGroupConfiguration : IEntityMappingConfiguration<PointOfSaleBillingGroup>
{
    public void Map(EntityTypeBuilder<PointOfSaleBillingGroup> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.FromDate).HasColumnName("FromDate");
        modelBuilder.Property(m => m.ToDate).HasColumnName("ToDate");

        modelBuilder.ToTable("tblPosAbrechnungGruppe");
    }
}
