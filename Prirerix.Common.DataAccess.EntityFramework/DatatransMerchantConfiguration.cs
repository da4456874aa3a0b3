/*
 * Maps DatatransMerchant onto tblDatatransMerchant with Id as primary key. It links each row to a
 * DatatransMerchantKey row through its DatatransMerchantId column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class DatatransMerchantConfiguration : IEntityMappingConfiguration<DatatransMerchant>
    {
        public void Map(EntityTypeBuilder<DatatransMerchant> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.CountryId).HasColumnName("CountryID");
            modelBuilder.Property(m => m.DatatransMerchantId).HasColumnName("DatatransMerchantID");
            modelBuilder.Property(m => m.CurrencyId).HasColumnName("CurrencyID");
            modelBuilder.Property(m => m.IsCallCenter).HasColumnName("IsCallCenter");

     
            // DatatransMerchantId here is the foreign key to DatatransMerchantKey, whose primary
            // key is the same-named column. Calling WithMany() with no argument lets several
            // merchant rows share one key row, with no navigation back from the key.
            modelBuilder.HasOne(dm => dm.DatatransMerchantKey).WithMany()
                .HasForeignKey(dmk => dmk.DatatransMerchantId);

            modelBuilder.ToTable("tblDatatransMerchant");
        }
    }
}
