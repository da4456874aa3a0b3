/*
 * Maps CurrencyConversion onto tblCurrencyConversion, with one row per currency pair and a Factor
 * between them. The two currency ids sit in the CurrencyFrom and CurrencyTo columns and are not
 * set up as relationships here.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CurrencyConversionConfiguration : IEntityMappingConfiguration<CurrencyConversion>
    {
        public void Map(EntityTypeBuilder<CurrencyConversion> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.CurrencyIdFrom).HasColumnName("CurrencyFrom");
            modelBuilder.Property(m => m.CurrencyIdTo).HasColumnName("CurrencyTo");
            modelBuilder.Property(m => m.Factor).HasColumnName("Factor");

            modelBuilder.ToTable("tblCurrencyConversion");
        }
    }
}
