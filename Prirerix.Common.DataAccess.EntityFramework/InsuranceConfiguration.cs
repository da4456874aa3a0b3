/*
 * Maps Insurance onto tblInsurance, with Id as the key and no navigations to other entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class InsuranceConfiguration : Interfaces.IEntityMappingConfiguration<Prirerix.Common.Model.Insurance>
    {
        public void Map(EntityTypeBuilder<Prirerix.Common.Model.Insurance> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
            modelBuilder.Property(m => m.FromAmount).HasColumnName("FromAmount");
            modelBuilder.Property(m => m.ToAmount).HasColumnName("ToAmount");
            modelBuilder.Property(m => m.Amount).HasColumnName("Amount");
            // Only the casing differs here: the property is AmountChf and the column is AmountCHF.
            modelBuilder.Property(m => m.AmountChf).HasColumnName("AmountCHF");
            modelBuilder.Property(m => m.AmountDefined).HasColumnName("AmountDefined");
            modelBuilder.Property(m => m.InsuranceChargeType).HasColumnName("InsuranceChargeType");
            modelBuilder.Property(m => m.PosCommission).HasColumnName("PosCommission");
            // This is the only property whose column has a different name rather than just
            // different casing: InsuranceProductCode is stored in ErvCode, so anything that reads
            // the table directly must use that column name.
            modelBuilder.Property(m => m.InsuranceProductCode).HasColumnName("ErvCode");
            modelBuilder.Property(m => m.DateLimit).HasColumnName("DateLimit");

            modelBuilder.ToTable("tblInsurance");
        }
    }
}
