/*
 * Maps PosChargeItem onto tblPosChargeItems with Id as the key. Each property binds to a column of
 * the same name except Id and PosChargeGroupId, whose columns end in upper-case ID. No
 * relationship is declared in this map, so PosChargeGroupId is configured only as a plain column.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Entity mapping configuration for the <see cref="PosChargeItem"/> entity.
/// </summary>
internal class PosChargeItemConfiguration : IEntityMappingConfiguration<PosChargeItem>
{
    public void Map(EntityTypeBuilder<PosChargeItem> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.PosChargeGroupId).HasColumnName("PosChargeGroupID");
        // FromPrice and ToPrice are two separate columns; this map sets no rule linking their
        // values.
        modelBuilder.Property(m => m.FromPrice).HasColumnName("FromPrice");
        modelBuilder.Property(m => m.ToPrice).HasColumnName("ToPrice");
        modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
        modelBuilder.Property(m => m.Charge).HasColumnName("Charge");
        modelBuilder.Property(m => m.TypeOfCharge).HasColumnName("TypeOfCharge");
        modelBuilder.Property(m => m.ChargePercentage).HasColumnName("ChargePercentage");
        modelBuilder.Property(m => m.NoPosVatToAdd).HasColumnName("NoPosVatToAdd");

        modelBuilder.ToTable("tblPosChargeItems");
    }
}
