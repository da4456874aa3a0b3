/*
 * Maps DatatransResponse rows onto the tbl_DatatransResponse table using EF Core's fluent API. Map
 * declares Id as the key, binds each listed property to a column by explicit name, and sets the
 * table name last. This configuration declares no relationships, so OrderId is mapped here only as
 * a column value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class ElectronicPaymentConfiguration : IEntityMappingConfiguration<DatatransResponse>
    {
        public void Map(EntityTypeBuilder<DatatransResponse> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.ReferenceNumber).HasColumnName("ReferenceNumber");
            // Date is read from and written to the Datum column, so searching the schema for a
            // column named Date will not find it.
            modelBuilder.Property(m => m.Date).HasColumnName("Datum");
            modelBuilder.Property(m => m.TestOnly).HasColumnName("TestOnly");
            modelBuilder.Property(m => m.Typ).HasColumnName("Typ");
            modelBuilder.Property(m => m.ResponseCode).HasColumnName("ResponseCode");
            modelBuilder.Property(m => m.TransactionId).HasColumnName("TransactionId");
            modelBuilder.Property(m => m.AuthorizationCode).HasColumnName("AuthorizationCode");
            modelBuilder.Property(m => m.Amount).HasColumnName("Amount");
            modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
            modelBuilder.Property(m => m.PaymentMethod).HasColumnName("PaymentMethod");
            modelBuilder.Property(m => m.RequestType).HasColumnName("RequestType");
            modelBuilder.Property(m => m.Status).HasColumnName("Status");
            modelBuilder.Property(m => m.IsSuccess).HasColumnName("IsSuccess");
            modelBuilder.Property(m => m.IsError).HasColumnName("IsError");
            modelBuilder.Property(m => m.ErrorCode).HasColumnName("ErrorCode");
            modelBuilder.Property(m => m.Message).HasColumnName("Message");
            modelBuilder.Property(m => m.TransactionType).HasColumnName("TransactionType");
            modelBuilder.Property(m => m.MerchantId).HasColumnName("MerchantId");
            modelBuilder.Property(m => m.PaidDate).HasColumnName("PaidDate");
            modelBuilder.Property(m => m.CashPaid).HasColumnName("CashPaid");
            modelBuilder.Property(m => m.ExternalReferenceNo).HasColumnName("ExternalReferenceNo");
            modelBuilder.Property(m => m.ManuallyClosed).HasColumnName("ManuallyClosed");
            // Expy and Expm are the only columns here spelled in lower case, and the strings must
            // match the schema's spelling wherever the database compares identifiers
            // case-sensitively.
            modelBuilder.Property(m => m.Expy).HasColumnName("expy");
            modelBuilder.Property(m => m.Expm).HasColumnName("expm");
            modelBuilder.Property(m => m.OrderId).HasColumnName("OrderID");

            // Without ToTable, EF Core would derive the table name from its own conventions
            // instead of using tbl_DatatransResponse.
            modelBuilder.ToTable("tbl_DatatransResponse");
        }
    }
}
