/*
 * Maps the Report1 entity onto the tblReport1 table as a flat record: a key on Id plus one
 * explicitly named column per property, with no relationships configured.
 */
using System;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class Report1Configuration : IEntityMappingConfiguration<Report1>
    {
        #region Implementation of IEntityMappingConfiguration<Report1>

        /// <summary>
        /// Every column name here equals its property name, so the mappings only pin the names
        /// down; renaming a property in the model leaves the column unchanged, while renaming a
        /// column in the database means editing the matching string here.
        /// </summary>
        public void Map(EntityTypeBuilder<Report1> builder)
        {
            // Id gets no HasColumnName call, so its column takes the property name "Id" by EF Core
            // convention.
            builder.HasKey(m => m.Id);
            builder.Property(m => m.BookingDate).HasColumnName("BookingDate");
            builder.Property(m => m.OrderDate).HasColumnName("OrderDate");
            builder.Property(m => m.Type).HasColumnName("Type");
            builder.Property(m => m.InvoiceNr).HasColumnName("InvoiceNr");
            builder.Property(m => m.FirstName).HasColumnName("FirstName");
            builder.Property(m => m.LastName).HasColumnName("LastName");
            builder.Property(m => m.PaymentMethod).HasColumnName("PaymentMethod");
            builder.Property(m => m.DeliveryMethod).HasColumnName("DeliveryMethod");
            builder.Property(m => m.OrderCurrency).HasColumnName("OrderCurrency");
            builder.Property(m => m.NoOfTickets).HasColumnName("NoOfTickets");
            builder.Property(m => m.TotalOrderAmount).HasColumnName("TotalOrderAmount");
            builder.Property(m => m.VAT).HasColumnName("VAT");
            builder.Property(m => m.TotalInsuranceAmount).HasColumnName("TotalInsuranceAmount");
            // Long column names are passed in full; a mismatch with the table surfaces only when a
            // query runs against it.
            builder.Property(m => m.PrirerixClimatePartnerTransactionCosts).HasColumnName("PrirerixClimatePartnerTransactionCosts");
            builder.Property(m => m.TotalClimatePartnerCosts).HasColumnName("TotalClimatePartnerCosts");
            builder.Property(m => m.ClimatePartnerVAT).HasColumnName("ClimatePartnerVAT");
            builder.Property(m => m.InvoicePackage).HasColumnName("InvoicePackage");
            builder.Property(m => m.InvoicePackageVAT).HasColumnName("InvoicePackageVAT");
            builder.Property(m => m.TotalPosCharge).HasColumnName("TotalPosCharge");
            builder.Property(m => m.TotalPosChargeVAT).HasColumnName("TotalPosChargeVAT");
            builder.Property(m => m.EventId).HasColumnName("EventId");
            builder.Property(m => m.OrderId).HasColumnName("OrderId");
            builder.Property(m => m.TenantId).HasColumnName("TenantId");
            builder.Property(m => m.PosId).HasColumnName("PosId");
            builder.Property(m => m.DatatransReferenceId).HasColumnName("DatatransReferenceId");
            // The table name is fixed here instead of being derived from the entity or set name.
            builder.ToTable("tblReport1");
        }

        #endregion
    }
}
