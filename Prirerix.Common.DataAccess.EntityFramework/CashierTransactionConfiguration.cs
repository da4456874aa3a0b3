/*
 * Maps CashierTransaction onto tblCashierTransaction for Entity Framework Core, with Id as the
 * primary key and a fixed column name for each property. Unlike AppInfoConfiguration, this class
 * is public.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

public class CashierTransactionConfiguration : IEntityMappingConfiguration<CashierTransaction>
{
    public void Map(EntityTypeBuilder<CashierTransaction> modelBuilder)
    {
        // StationId, LoginUserId and OrganizerId are mapped as plain columns only; this method
        // configures no navigation or foreign key for them.
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("Id");
        modelBuilder.Property(m => m.Status).HasColumnName("Status");
        modelBuilder.Property(m => m.CashIn).HasColumnName("CashIn");
        modelBuilder.Property(m => m.CashOut).HasColumnName("CashOut");
        modelBuilder.Property(m => m.StartDate).HasColumnName("StartDate");
        modelBuilder.Property(m => m.EndDate).HasColumnName("EndDate");
        modelBuilder.Property(m => m.Name).HasColumnName("Name");
        modelBuilder.Property(m => m.StationId).HasColumnName("StationId");
        modelBuilder.Property(m => m.LoginUserId).HasColumnName("LoginUserId");
        modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
        modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
        modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
        modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
        // CashBalance is stored in column CashInventory, so LINQ queries on CashBalance are
        // translated to that column, while raw SQL must use CashInventory.
        modelBuilder.Property(m => m.CashBalance).HasColumnName("CashInventory");
        modelBuilder.Property(m => m.TotalVouchersAmount).HasColumnName("TotalVouchersAmount");
        modelBuilder.Property(m => m.SequenceNumber).HasColumnName("SequenceNumber");
        modelBuilder.Property(m => m.PaytecClosureReceipt).HasColumnName("PaytecClosureReceipt");

        modelBuilder.ToTable("tblCashierTransaction");
    }
}
