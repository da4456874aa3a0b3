/*
 * Maps the Payment entity onto tblZahlung and gives every property an explicit column name. Many
 * of those column names differ from the property names, and this mapping is the only place that
 * links the two.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class PaymentConfiguration : IEntityMappingConfiguration<Payment>
    {
        public void Map(EntityTypeBuilder<Payment> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // From here on, several properties are stored under column names that differ from the
            // property names, such as Zahlungsart, ReferenzNummer, Betrag and the date columns.
            // Raw SQL against this table must use the column names.
            modelBuilder.Property(m => m.PaymentMethod).HasColumnName("Zahlungsart");
            modelBuilder.Property(m => m.ReferenceNumber).HasColumnName("ReferenzNummer");
            modelBuilder.Property(m => m.Amount).HasColumnName("Betrag");
            modelBuilder.Property(m => m.IssueDate).HasColumnName("Aufgabedatum");
            modelBuilder.Property(m => m.BookingDate).HasColumnName("Buchungsdatum");
            // ValueDate is the only property in this mapping with an explicit column type. The
            // other date properties keep the provider's default type for their CLR type.
            modelBuilder.Property(m => m.ValueDate).HasColumnName("Valutadatum").HasColumnType("datetime");
            modelBuilder.Property(m => m.Mutation).HasColumnName("Mutation");
            modelBuilder.Property(m => m.Ip).HasColumnName("IP");
            modelBuilder.Property(m => m.Comment).HasColumnName("Bemerkung");
            modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
            // The column name TypeofEntry has a lower-case f, while the property is TypeOfEntry.
            modelBuilder.Property(m => m.TypeOfEntry).HasColumnName("TypeofEntry");
            modelBuilder.Property(m => m.Remark).HasColumnName("Remark");
            modelBuilder.Property(m => m.BankReferenceNumber).HasColumnName("BankReferenceNumber");
            modelBuilder.Property(m => m.ImportType).HasColumnName("ImportType");
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.DateModified).HasColumnName("DateModified");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            // The Payback fields and DonatedAmount are plain columns. This mapping declares no
            // HasOne or HasMany, so EF Core gets no relationships for Payment from it.
            modelBuilder.Property(m => m.PaybackStatus).HasColumnName("PaybackStatus");
            modelBuilder.Property(m => m.PaybackIban).HasColumnName("PaybackIban");
            modelBuilder.Property(m => m.PaybackName).HasColumnName("PaybackName");
            modelBuilder.Property(m => m.DonatedAmount).HasColumnName("DonatedAmount");

            modelBuilder.ToTable("tblZahlung");
        }
    }
}
