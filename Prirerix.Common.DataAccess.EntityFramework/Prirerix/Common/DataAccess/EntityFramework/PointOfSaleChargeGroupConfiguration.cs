/*
 * Maps PointOfSaleChargeGroup to the tblPosChargeGroup table, with Id as its key.
 * RegisterEntityMapping creates this class and passes in the entity's builder.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework
{
    class PointOfSaleChargeGroupConfiguration : IEntityMappingConfiguration<PointOfSaleChargeGroup>
    {
        public void Map(EntityTypeBuilder<PointOfSaleChargeGroup> modelBuilder)
        {
            modelBuilder.HasKey(t => t.Id);
            // Column names are set explicitly where they differ from the properties in casing, as
            // Id becomes ID and ShowPosChargeInTicketPrice becomes ShowPOSChargeInTicketPrice.
            modelBuilder.Property(t => t.Id).HasColumnName("ID");
            modelBuilder.Property(t => t.Name).HasColumnName("Name");
            modelBuilder.Property(t => t.ShowPosChargeInTicketPrice).HasColumnName("ShowPOSChargeInTicketPrice");
            modelBuilder.ToTable("tblPosChargeGroup");
        }
    }
}
