/*
 * Maps PaytecPayment onto tblPaytecPayment as a one-to-one dependent of Order. OrderId serves as
 * both its primary key and its foreign key.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PaytecPaymentConfiguration : IEntityMappingConfiguration<PaytecPayment>
{
    public void Map(EntityTypeBuilder<PaytecPayment> modelBuilder)
    {
        // EF Core's naming convention would not pick OrderId as the key, so it is declared here.
        // Because the key is OrderId, there can be at most one payment row per order.
        modelBuilder.HasKey(m => m.OrderId);

        modelBuilder.Property(m => m.OrderId).HasColumnName("OrderID");
        modelBuilder.Property(m => m.TransactionReferenceNumber).HasColumnName("TransactionReferenceNumber");
        modelBuilder.Property(m => m.TerminalId).HasColumnName("TerminalID");
        modelBuilder.Property(m => m.Brand).HasColumnName("Brand");
        modelBuilder.Property(m => m.Amount).HasColumnName("Amount");
        modelBuilder.Property(m => m.Timestamp).HasColumnName("Timestamp");
        modelBuilder.Property(m => m.SequenceNumber).HasColumnName("SequenceNumber");


        // The generic argument to HasForeignKey marks PaytecPayment as the dependent side. EF Core
        // cannot infer the dependent side in a one-to-one relationship on its own.
        modelBuilder.HasOne(m => m.Order)
            .WithOne(o => o.PaytecPayment)
            .HasForeignKey<PaytecPayment>(ptp => ptp.OrderId);

        modelBuilder.ToTable("tblPaytecPayment");
    }
}
