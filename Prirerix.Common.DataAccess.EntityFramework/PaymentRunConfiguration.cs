/*
 * Maps PaymentRun onto tblPaymentRun and gives every property an explicit column name, several of
 * which differ from the property, such as DateTransaction to TransDate. It also sets up a
 * one-to-many link from a run to its OrganizerAccountTransaction rows.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PaymentRunConfiguration : IEntityMappingConfiguration<PaymentRun>
{
    public void Map(EntityTypeBuilder<PaymentRun> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.DateTransaction).HasColumnName("TransDate");
        modelBuilder.Property(m => m.TotalAmount).HasColumnName("TotalAmount");
        modelBuilder.Property(m => m.DtaStatus).HasColumnName("DTAStatus");
        modelBuilder.Property(m => m.MappingId).HasColumnName("MappingID");
        modelBuilder.Property(m => m.DateCreated).HasColumnName("CreatedDate");
        modelBuilder.Property(m => m.DateModified).HasColumnName("ModifiedDate");
        modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
        modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
        modelBuilder.Property(m => m.Freezed).HasColumnName("Freezed");

        // A transaction is tied to a run through its PaymentRunId. EF Core uses that key to fill
        // both the run's OrganizerAccountTransactions and the transaction's PaymentRun navigation.
        modelBuilder.HasMany(pr => pr.OrganizerAccountTransactions)
            .WithOne(oat => oat.PaymentRun)
            .HasForeignKey(oat => oat.PaymentRunId);

        // The table name is set here, so the class name has no effect on which table is used.
        modelBuilder.ToTable("tblPaymentRun");
    }
}
