/*
 * Maps the Report2 entity onto tblReport2 as a flat record keyed on Id, naming each column after
 * its property; no relationships are set up, and Tenant is stored as a plain column.
 */
using System;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class Report2Configuration : IEntityMappingConfiguration<Report2>
    {
        #region Implementation of IEntityMappingConfiguration<Report2>

        /// <summary>
        /// The builder is changed in place; since every column name equals its property name, a
        /// column renamed in the database must be changed in the matching string here.
        /// </summary>
        public void Map(EntityTypeBuilder<Report2> builder)
        {
            // Table and Properties.
            builder.HasKey(m => m.Id);
            // PaymentId is an ordinary column while the key stays Id, so as far as this mapping is
            // concerned several rows may share a PaymentId.
            builder.Property(m => m.PaymentId).HasColumnName("PaymentId");
            builder.Property(m => m.BookingDate).HasColumnName("BookingDate");
            builder.Property(m => m.PaidDate).HasColumnName("PaidDate");
            builder.Property(m => m.Type).HasColumnName("Type");
            builder.Property(m => m.InvoiceNr).HasColumnName("InvoiceNr");
            builder.Property(m => m.Sender).HasColumnName("Sender");
            builder.Property(m => m.PaymentMethod).HasColumnName("PaymentMethod");
            builder.Property(m => m.TypeOfEntry).HasColumnName("TypeOfEntry");
            builder.Property(m => m.Remark).HasColumnName("Remark");
            builder.Property(m => m.PaymentMethodDetail).HasColumnName("PaymentMethodDetail");
            builder.Property(m => m.Currency).HasColumnName("Currency");
            builder.Property(m => m.PaidAmount).HasColumnName("PaidAmount");
            builder.Property(m => m.GrossAmount).HasColumnName("GrossAmount");
            builder.Property(m => m.Tenant).HasColumnName("Tenant");
            builder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            builder.Property(m => m.DateModified).HasColumnName("DateModified");
            builder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            // The table name is fixed rather than derived by convention.
            builder.ToTable("tblReport2");
        }

        #endregion
    }
}
