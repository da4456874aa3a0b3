/*
 * Maps Currency onto tblCurrency. The ISO code is held in a column named Currency rather than one
 * named after the property, so any code that reads the table directly must use that column name.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CurrencyConfiguration : IEntityMappingConfiguration<Currency>
    {
        public void Map(EntityTypeBuilder<Currency> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.IsoCode).HasColumnName("Currency");

            modelBuilder.ToTable("tblCurrency");
        }
    }
}
