/*
 * Maps DatatransMerchantKey onto tblDatatransMerchantKey, keyed by DatatransMerchantId, with the
 * HmacKey, HmacKey2 and Password columns for that merchant id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class DatatransMerchantKeyConfiguration : IEntityMappingConfiguration<DatatransMerchantKey>
    {
        public void Map(EntityTypeBuilder<DatatransMerchantKey> modelBuilder)
        {
            // DatatransMerchantId, not a surrogate Id, is the primary key.
            // DatatransMerchantConfiguration aims its foreign key at it, so changing this key
            // breaks that relationship.
            modelBuilder.HasKey(m => m.DatatransMerchantId);

            modelBuilder.Property(m => m.DatatransMerchantId).HasColumnName("DatatransMerchantID");
            modelBuilder.Property(m => m.HmacKey).HasColumnName("HmacKey");
            modelBuilder.Property(m => m.HmacKey2).HasColumnName("HmacKey2");
            modelBuilder.Property(m => m.Password).HasColumnName("Password");

            modelBuilder.ToTable("tblDatatransMerchantKey");
        }
    }
}
